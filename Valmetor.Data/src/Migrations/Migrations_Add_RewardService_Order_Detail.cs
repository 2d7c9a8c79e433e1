/*
 * Entity Framework migration that adds a required RewardService decimal column to six order-detail
 * tables: the combine, plain and history detail tables and their delete counterparts. Down drops
 * the same six columns in reverse order, returning every table to its earlier shape.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Add_RewardService_Order_Detail : DbMigration
    {
        public override void Up()
        {
            // All six columns share the decimal(18,2) type used for RewardService on
            // dbo.ellatra_order, so amounts copied between these tables need no conversion.
            AddColumn("dbo.ellatra_order_detail_combine", "RewardService", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            AddColumn("dbo.ellatra_order_detail", "RewardService", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            AddColumn("dbo.ellatra_order_detail_history", "RewardService", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            AddColumn("dbo.ellatra_order_delete_detail_combine", "RewardService", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            AddColumn("dbo.ellatra_order_delete_detail", "RewardService", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            AddColumn("dbo.ellatra_order_delete_detail_history", "RewardService", c => c.Decimal(nullable: false, precision: 18, scale: 2));
        }
        
        public override void Down()
        {
            // This mirrors Up table for table; a table left out here would keep its column after a
            // rollback.
            DropColumn("dbo.ellatra_order_delete_detail_history", "RewardService");
            DropColumn("dbo.ellatra_order_delete_detail", "RewardService");
            DropColumn("dbo.ellatra_order_delete_detail_combine", "RewardService");
            DropColumn("dbo.ellatra_order_detail_history", "RewardService");
            DropColumn("dbo.ellatra_order_detail", "RewardService");
            DropColumn("dbo.ellatra_order_detail_combine", "RewardService");
        }
    }
}
