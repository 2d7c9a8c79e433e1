/*
 * Adds a nullable TurnAvailable date-time column to the employee table, and Down drops it along
 * with any values stored there.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Add_TurnAvailable : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ellatra_employee", "TurnAvailable", c => c.DateTime());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ellatra_employee", "TurnAvailable");
        }
    }
}
