/*
 * Adds three turn columns to the employee history table, including the same TurnAvailable
 * date-time column the employee table gets, and Down drops them in reverse order.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Add_Turn_HistoryTurn : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ellatra_employee_history", "TurnAvailable", c => c.DateTime());
            // TurnRequest is the only required column of the three; both date-time columns allow
            // NULL.
            AddColumn("dbo.ellatra_employee_history", "TurnRequest", c => c.Boolean(nullable: false));
            AddColumn("dbo.ellatra_employee_history", "TurnKeepTime", c => c.DateTime());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ellatra_employee_history", "TurnKeepTime");
            DropColumn("dbo.ellatra_employee_history", "TurnRequest");
            DropColumn("dbo.ellatra_employee_history", "TurnAvailable");
        }
    }
}
