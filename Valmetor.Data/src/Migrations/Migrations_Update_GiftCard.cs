/*
 * Adds a nullable integer RefundID column to both gift card tables and links the history table's
 * copy to ellatra_refund through an index and a foreign key; Down undoes these steps in reverse
 * order.
 */
namespace Valmetor.Data.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Update_GiftCard : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ellatra_gift_card_history", "RefundID", c => c.Int());
            AddColumn("dbo.ellatra_gift_card", "RefundID", c => c.Int());
            CreateIndex("dbo.ellatra_gift_card_history", "RefundID");
            // Only the history column references ellatra_refund; ellatra_gift_card.RefundID gets no index
            // or foreign key.
            AddForeignKey("dbo.ellatra_gift_card_history", "RefundID", "dbo.ellatra_refund", "Id");
        }
        
        public override void Down()
        {
            // The foreign key and index come off first because the history column they reference
            // cannot be dropped while they exist.
            DropForeignKey("dbo.ellatra_gift_card_history", "RefundID", "dbo.ellatra_refund");
            DropIndex("dbo.ellatra_gift_card_history", new[] { "RefundID" });
            DropColumn("dbo.ellatra_gift_card", "RefundID");
            DropColumn("dbo.ellatra_gift_card_history", "RefundID");
        }
    }
}
