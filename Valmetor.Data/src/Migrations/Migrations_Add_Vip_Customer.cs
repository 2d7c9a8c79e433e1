/*
 * Adds a required VIP flag to the customer table. Down drops it, so rolling back loses each
 * customer's stored flag.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Add_Vip_Customer : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ellatra_customer", "VIP", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ellatra_customer", "VIP");
        }
    }
}
