/*
 * Adds a non-null IsRefferal flag to dbo.ellatra_order_payment and removes it on rollback.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Update_OrderPayment_Refferal : DbMigration
    {
        public override void Up()
        {
            // The false default fills in the flag on rows already in the table.
            AddColumn("dbo.ellatra_order_payment", "IsRefferal", c => c.Boolean(nullable: false, defaultValue: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ellatra_order_payment", "IsRefferal");
        }
    }
}
