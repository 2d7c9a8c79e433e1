/*
 * Adds a nullable TurnKeepTimeStart date-time column to employees, so existing rows simply hold
 * null. Down drops the column and its values.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Add_TurnKeepStart : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ellatra_employee", "TurnKeepTimeStart", c => c.DateTime());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ellatra_employee", "TurnKeepTimeStart");
        }
    }
}
