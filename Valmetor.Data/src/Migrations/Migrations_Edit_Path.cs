/*
 * Switches the Path column of the category and product tables to ntext storage, and Down turns
 * both back into strings capped at 255 characters.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Edit_Path : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.ellatra_category", "Path", c => c.String(storeType: "ntext"));
            AlterColumn("dbo.ellatra_product", "Path", c => c.String(storeType: "ntext"));
        }
        
        public override void Down()
        {
            // Paths longer than 255 characters saved after Up may not fit here.
            AlterColumn("dbo.ellatra_product", "Path", c => c.String(maxLength: 255));
            AlterColumn("dbo.ellatra_category", "Path", c => c.String(maxLength: 255));
        }
    }
}
