/*
 * Adds a required Pay flag to appointments and a Description text column to gift card history, and
 * Down drops them in reverse order.
 */
using System.Data.Entity.Migrations;
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Add_Pay_Appointment : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ellatra_appointment", "Pay", c => c.Boolean(nullable: false));
            // No nullability or length is given, so Description accepts nulls and existing history
            // rows can stay without text.
            AddColumn("dbo.ellatra_gift_card_history", "Description", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ellatra_gift_card_history", "Description");
            DropColumn("dbo.ellatra_appointment", "Pay");
        }
    }
}
