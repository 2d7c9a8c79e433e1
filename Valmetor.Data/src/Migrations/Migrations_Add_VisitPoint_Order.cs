/*
 * Adds a required VisitPoint decimal column to the order table, and Down removes it.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Add_VisitPoint_Order : DbMigration
    {
        public override void Up()
        {
            // Precision 18 with scale 2 holds up to 16 digits before the point and 2 after.
            AddColumn("dbo.ellatra_order", "VisitPoint", c => c.Decimal(nullable: false, precision: 18, scale: 2));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ellatra_order", "VisitPoint");
        }
    }
}
