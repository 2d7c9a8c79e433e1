namespace Valmetor.Data.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class Migrations_Update_CardPayment : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Migrations_Update_CardPayment));
        
        string IMigrationMetadata.Id
        {
            get { return "201908280158296_Migrations_Update_CardPayment"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            AddColumn("dbo.ellatra_order_payment", "AuthCode", c => c.String());
            AddColumn("dbo.ellatra_order_payment", "ApprovedAmount", c => c.String());
            AddColumn("dbo.ellatra_order_payment", "CardType", c => c.String());
            AddColumn("dbo.ellatra_order_payment", "HostCode", c => c.String());
            AddColumn("dbo.ellatra_order_payment", "HostResponse", c => c.String());
            AddColumn("dbo.ellatra_order_payment", "Timestamp", c => c.String());
            AddColumn("dbo.ellatra_order_payment", "SigFileName", c => c.String());
            AddColumn("dbo.ellatra_order_payment", "InvNum", c => c.String());
            AddColumn("dbo.ellatra_order_payment", "ExtData", c => c.String());
            AddColumn("dbo.ellatra_order_payment", "Complete", c => c.Boolean(nullable: false, defaultValue: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ellatra_order_payment", "Complete");
            DropColumn("dbo.ellatra_order_payment", "ExtData");
            DropColumn("dbo.ellatra_order_payment", "InvNum");
            DropColumn("dbo.ellatra_order_payment", "SigFileName");
            DropColumn("dbo.ellatra_order_payment", "Timestamp");
            DropColumn("dbo.ellatra_order_payment", "HostResponse");
            DropColumn("dbo.ellatra_order_payment", "HostCode");
            DropColumn("dbo.ellatra_order_payment", "CardType");
            DropColumn("dbo.ellatra_order_payment", "ApprovedAmount");
            DropColumn("dbo.ellatra_order_payment", "AuthCode");
        }
    }
}
