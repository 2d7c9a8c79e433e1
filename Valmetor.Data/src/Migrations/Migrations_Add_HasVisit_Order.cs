/*
 * Adds the non-nullable HasVisitCount flag to dbo.ellatra_order in Up and removes it in Down,
 * which discards its stored values.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Add_HasVisit_Order : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ellatra_order", "HasVisitCount", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ellatra_order", "HasVisitCount");
        }
    }
}
