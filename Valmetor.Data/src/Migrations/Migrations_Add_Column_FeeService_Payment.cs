/*
 * Adds two required decimal columns, FeeService and FeePercent, to the order payment table on
 * upgrade, and drops them in reverse order on downgrade.
 */
using System.Data.Entity.Migrations;
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Add_Column_FeeService_Payment : DbMigration
    {
        public override void Up()
        {
            // Precision 18 with scale 2 leaves 16 digits before the point and two after, so the
            // largest value is 9999999999999999.99.
            AddColumn("dbo.ellatra_order_payment", "FeeService", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            AddColumn("dbo.ellatra_order_payment", "FeePercent", c => c.Decimal(nullable: false, precision: 18, scale: 2));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ellatra_order_payment", "FeePercent");
            DropColumn("dbo.ellatra_order_payment", "FeeService");
        }
    }
}
