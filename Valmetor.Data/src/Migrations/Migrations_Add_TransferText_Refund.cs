/*
 * Adds an optional TransferFrom text column of up to 255 characters to refund detail rows, and
 * Down drops it again.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Add_TransferText_Refund : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ellatra_refund_detail", "TransferFrom", c => c.String(maxLength: 255));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ellatra_refund_detail", "TransferFrom");
        }
    }
}
