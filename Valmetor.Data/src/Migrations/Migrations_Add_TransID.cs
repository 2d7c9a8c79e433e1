/*
 * Adds a nullable TransID text column with no length limit to both payment tables; Down drops it
 * from each again.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Add_TransID : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ellatra_order_payment", "TransID", c => c.String());
            AddColumn("dbo.ellatra_refund_payment", "TransID", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ellatra_refund_payment", "TransID");
            DropColumn("dbo.ellatra_order_payment", "TransID");
        }
    }
}
