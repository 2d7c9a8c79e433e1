/*
 * Entity Framework migration that adds two required columns to dbo.ellatra_order, a
 * HasRewardService flag and a RewardService decimal amount, and drops both on rollback.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Add_RewardService_Order : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ellatra_order", "HasRewardService", c => c.Boolean(nullable: false));
            AddColumn("dbo.ellatra_order", "RewardService", c => c.Decimal(nullable: false, precision: 18, scale: 2));
        }
        
        public override void Down()
        {
            // Columns are dropped in the reverse order of Up.
            DropColumn("dbo.ellatra_order", "RewardService");
            DropColumn("dbo.ellatra_order", "HasRewardService");
        }
    }
}
