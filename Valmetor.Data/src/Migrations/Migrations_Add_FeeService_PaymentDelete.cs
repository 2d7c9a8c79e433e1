using System.Data.Entity.Migrations;
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Add_FeeService_PaymentDelete : DbMigration
    {
        public override void Up()
        {
            // Same decimal(18,2) types as the FeeService and FeePercent columns on
            // ellatra_order_payment, so both tables store identical precision.
            AddColumn("dbo.ellatra_order_delete_payment", "FeeService", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            AddColumn("dbo.ellatra_order_delete_payment", "FeePercent", c => c.Decimal(nullable: false, precision: 18, scale: 2));
        }
        
        public override void Down()
        {
            // Drops in reverse order of Up; stored fees are lost.
            DropColumn("dbo.ellatra_order_delete_payment", "FeePercent");
            DropColumn("dbo.ellatra_order_delete_payment", "FeeService");
        }
    }
}
