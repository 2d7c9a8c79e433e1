/*
 * Adds the non-nullable TurnRequest flag and TurnKeepTime timestamp to dbo.ellatra_employee, and
 * Down removes them last-added first.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Add_TurnRequest_Employee : DbMigration
    {
        public override void Up()
        {
            // Neither column allows null, so existing employee rows need a value when these are
            // added.
            AddColumn("dbo.ellatra_employee", "TurnRequest", c => c.Boolean(nullable: false));
            AddColumn("dbo.ellatra_employee", "TurnKeepTime", c => c.DateTime(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ellatra_employee", "TurnKeepTime");
            DropColumn("dbo.ellatra_employee", "TurnRequest");
        }
    }
}
