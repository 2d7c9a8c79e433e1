/*
 * Adds a required IsCombine flag to order detail rows. Down drops the column, so rolling back
 * discards every stored flag.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Add_Combine_Detail : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ellatra_order_detail", "IsCombine", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ellatra_order_detail", "IsCombine");
        }
    }
}
