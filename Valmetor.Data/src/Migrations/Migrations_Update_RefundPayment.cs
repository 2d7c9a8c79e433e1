/*
 * Adds nine text columns and two non-null flags to dbo.ellatra_refund_payment in Up. Down drops
 * the same eleven columns in reverse order, which returns the table to its earlier shape.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Update_RefundPayment : DbMigration
    {
        public override void Up()
        {
            // These text columns get no length or nullability arguments, so EF6 makes them
            // nullable and unbounded, and existing rows get null in each.
            AddColumn("dbo.ellatra_refund_payment", "AuthCode", c => c.String());
            // ApprovedAmount is stored as text, like the other response fields, and not as a
            // number.
            AddColumn("dbo.ellatra_refund_payment", "ApprovedAmount", c => c.String());
            AddColumn("dbo.ellatra_refund_payment", "CardType", c => c.String());
            AddColumn("dbo.ellatra_refund_payment", "HostCode", c => c.String());
            AddColumn("dbo.ellatra_refund_payment", "HostResponse", c => c.String());
            AddColumn("dbo.ellatra_refund_payment", "Timestamp", c => c.String());
            AddColumn("dbo.ellatra_refund_payment", "SigFileName", c => c.String());
            AddColumn("dbo.ellatra_refund_payment", "InvNum", c => c.String());
            AddColumn("dbo.ellatra_refund_payment", "ExtData", c => c.String());
            // Complete and IsRefferal are non-null, so existing refunds need the false default
            // before these columns can be added.
            AddColumn("dbo.ellatra_refund_payment", "Complete", c => c.Boolean(nullable: false, defaultValue: false));
            AddColumn("dbo.ellatra_refund_payment", "IsRefferal", c => c.Boolean(nullable: false, defaultValue: false));
        }
        
        /// <summary>
        /// Drops run in the reverse order of Up. Each name must match the column that Up added, or
        /// the rollback fails.
        /// </summary>
        public override void Down()
        {
            DropColumn("dbo.ellatra_refund_payment", "IsRefferal");
            DropColumn("dbo.ellatra_refund_payment", "Complete");
            DropColumn("dbo.ellatra_refund_payment", "ExtData");
            DropColumn("dbo.ellatra_refund_payment", "InvNum");
            DropColumn("dbo.ellatra_refund_payment", "SigFileName");
            DropColumn("dbo.ellatra_refund_payment", "Timestamp");
            DropColumn("dbo.ellatra_refund_payment", "HostResponse");
            DropColumn("dbo.ellatra_refund_payment", "HostCode");
            DropColumn("dbo.ellatra_refund_payment", "CardType");
            DropColumn("dbo.ellatra_refund_payment", "ApprovedAmount");
            DropColumn("dbo.ellatra_refund_payment", "AuthCode");
        }
    }
}
