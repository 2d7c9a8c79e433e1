/*
 * Adds two non-nullable columns to dbo.ellatra_customer, a flag and a decimal(18,2) amount, and
 * Down drops them in the reverse order of creation.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Add_RewardDiscount_Customer : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ellatra_customer", "IsUsedRewardDiscount", c => c.Boolean(nullable: false));
            AddColumn("dbo.ellatra_customer", "TotalMonenRewardDiscount", c => c.Decimal(nullable: false, precision: 18, scale: 2));
        }
        
        /// <summary>
        /// Dropping these columns loses every stored amount and flag.
        /// </summary>
        public override void Down()
        {
            DropColumn("dbo.ellatra_customer", "TotalMonenRewardDiscount");
            DropColumn("dbo.ellatra_customer", "IsUsedRewardDiscount");
        }
    }
}
