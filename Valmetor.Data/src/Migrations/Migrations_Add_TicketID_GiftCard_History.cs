/*
 * Adds a TicketID column to the gift card history table, stored as text rather than as a number.
 */
using System.Data.Entity.Migrations;
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Add_TicketID_GiftCard_History : DbMigration
    {
        public override void Up()
        {
            // No nullability or length is given, so the column accepts nulls and existing rows can
            // keep no ticket.
            AddColumn("dbo.ellatra_gift_card_history", "TicketID", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ellatra_gift_card_history", "TicketID");
        }
    }
}
