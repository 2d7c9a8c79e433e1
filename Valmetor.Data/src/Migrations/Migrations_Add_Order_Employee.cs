/*
 * Adds two required integer columns, OrderFirstName and OrderNickName, to the employee table, and
 * Down removes them again.
 */
namespace Valmetor.Data.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Add_Order_Employee : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ellatra_employee", "OrderFirstName", c => c.Int(nullable: false));
            AddColumn("dbo.ellatra_employee", "OrderNickName", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            // Drops the columns in the reverse of the order Up added them.
            DropColumn("dbo.ellatra_employee", "OrderNickName");
            DropColumn("dbo.ellatra_employee", "OrderFirstName");
        }
    }
}
