namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class Migrations_Add_Response : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ellatra_order_payment", "Response", c => c.String());
            AddColumn("dbo.ellatra_refund_payment", "Response", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ellatra_refund_payment", "Response");
            DropColumn("dbo.ellatra_order_payment", "Response");
        }
    }
}
