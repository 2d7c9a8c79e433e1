namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class Migrations_Add_Percent_Order_Detail : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ellatra_order_detail_combine", "PromotionPercent", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            AddColumn("dbo.ellatra_order_detail", "PromotionPercent", c => c.Decimal(nullable: false, precision: 18, scale: 2));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ellatra_order_detail", "PromotionPercent");
            DropColumn("dbo.ellatra_order_detail_combine", "PromotionPercent");
        }
    }
}
