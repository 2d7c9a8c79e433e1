/*
 * Adds a required FeeService column with the same decimal(18,2) type to both the order table and
 * the order deletion table, and drops both in reverse order on downgrade.
 */
using System.Data.Entity.Migrations;
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migratrion_Add_Column_FeeService_Order : DbMigration
    {
        public override void Up()
        {
            // Scale 2 keeps two decimal places, so a fee such as 12.5 is held as 12.50.
            AddColumn("dbo.ellatra_order", "FeeService", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            AddColumn("dbo.ellatra_order_delete", "FeeService", c => c.Decimal(nullable: false, precision: 18, scale: 2));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ellatra_order_delete", "FeeService");
            DropColumn("dbo.ellatra_order", "FeeService");
        }
    }
}
