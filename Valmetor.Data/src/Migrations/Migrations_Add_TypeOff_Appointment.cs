/*
 * Adds two appointment columns: EveryDayOff, nullable text of at most 255 characters, and TypeOff,
 * a required integer. Down drops both columns in reverse order.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Add_TypeOff_Appointment : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ellatra_appointment", "EveryDayOff", c => c.String(maxLength: 255));
            AddColumn("dbo.ellatra_appointment", "TypeOff", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ellatra_appointment", "TypeOff");
            DropColumn("dbo.ellatra_appointment", "EveryDayOff");
        }
    }
}
