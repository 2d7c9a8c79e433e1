/*
 * Replaces the StoreID column of the employee table with a required boolean Deleted flag, and Down
 * reverses the swap.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Add_Deleted_Employee : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ellatra_employee", "Deleted", c => c.Boolean(nullable: false));
            DropColumn("dbo.ellatra_employee", "StoreID");
        }
        
        public override void Down()
        {
            // StoreID comes back as an empty nullable int, so values dropped by Up are not
            // restored.
            AddColumn("dbo.ellatra_employee", "StoreID", c => c.Int());
            DropColumn("dbo.ellatra_employee", "Deleted");
        }
    }
}
