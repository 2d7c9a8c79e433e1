/*
 * Gives gift cards a required IsRecommend flag and a nullable CustomerID integer, which existing
 * rows can leave empty. Down drops both columns in reverse order.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Add_Recommend_GiftCard : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ellatra_gift_card", "IsRecommend", c => c.Boolean(nullable: false));
            AddColumn("dbo.ellatra_gift_card", "CustomerID", c => c.Int());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ellatra_gift_card", "CustomerID");
            DropColumn("dbo.ellatra_gift_card", "IsRecommend");
        }
    }
}
