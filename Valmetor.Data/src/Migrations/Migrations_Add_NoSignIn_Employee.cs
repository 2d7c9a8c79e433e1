/*
 * Adds a required boolean NoSignIn column to the employee table, and Down drops it again, losing
 * any stored values.
 */
using System.Data.Entity.Migrations;
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Add_NoSignIn_Employee : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ellatra_employee", "NoSignIn", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ellatra_employee", "NoSignIn");
        }
    }
}
