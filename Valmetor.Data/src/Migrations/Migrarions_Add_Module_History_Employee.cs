/*
 * Adds an optional Module text column of up to 20 characters to the employee history table. Down
 * removes the column along with any values stored in it.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrarions_Add_Module_History_Employee : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ellatra_employee_history", "Module", c => c.String(maxLength: 20));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ellatra_employee_history", "Module");
        }
    }
}
