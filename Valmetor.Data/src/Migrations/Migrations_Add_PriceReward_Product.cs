/*
 * Entity Framework migration: Up adds a required PriceReward column to dbo.ellatra_product, and
 * Down drops it again.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Add_PriceReward_Product : DbMigration
    {
        public override void Up()
        {
            // Precision 18 with scale 2 leaves 16 digits before the decimal point.
            AddColumn("dbo.ellatra_product", "PriceReward", c => c.Decimal(nullable: false, precision: 18, scale: 2));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ellatra_product", "PriceReward");
        }
    }
}
