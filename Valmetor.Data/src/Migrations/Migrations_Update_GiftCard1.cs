/*
 * Swaps the gift card IsRecommend flag for a new required IsReferral flag, and Down swaps them
 * back.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Update_GiftCard1 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ellatra_gift_card", "IsReferral", c => c.Boolean(nullable: false));
            // Nothing copies IsRecommend values into IsReferral first, so those values are lost
            // and Down cannot restore them.
            DropColumn("dbo.ellatra_gift_card", "IsRecommend");
        }
        
        public override void Down()
        {
            AddColumn("dbo.ellatra_gift_card", "IsRecommend", c => c.Boolean(nullable: false));
            DropColumn("dbo.ellatra_gift_card", "IsReferral");
        }
    }
}
