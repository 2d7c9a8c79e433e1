/*
 * Widens Key1 and Key3 in the license table from 500 to 2000 characters and leaves Key2 at 500,
 * and Down narrows them back.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Update_License : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.ellatra_license", "Key1", c => c.String(maxLength: 2000));
            AlterColumn("dbo.ellatra_license", "Key3", c => c.String(maxLength: 2000));
        }
        
        /// <summary>
        /// Narrowing back to 500 depends on every stored Key1 and Key3 value fitting within 500
        /// characters.
        /// </summary>
        public override void Down()
        {
            AlterColumn("dbo.ellatra_license", "Key3", c => c.String(maxLength: 500));
            AlterColumn("dbo.ellatra_license", "Key1", c => c.String(maxLength: 500));
        }
    }
}
