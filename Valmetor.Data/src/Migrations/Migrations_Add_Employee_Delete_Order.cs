/*
 * Adds an EmployeeDeleteID and a DeletedDate column to the order deletion table in Up, and drops
 * them in reverse order in Down.
 */
using System.Data.Entity.Migrations;
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Add_Employee_Delete_Order : DbMigration
    {
        public override void Up()
        {
            // Both columns are declared non-nullable, so no deletion row can leave the employee or
            // the date empty.
            AddColumn("dbo.ellatra_order_delete", "EmployeeDeleteID", c => c.Int(nullable: false));
            AddColumn("dbo.ellatra_order_delete", "DeletedDate", c => c.DateTime(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ellatra_order_delete", "DeletedDate");
            DropColumn("dbo.ellatra_order_delete", "EmployeeDeleteID");
        }
    }
}
