/*
 * Adds a required integer DateCheckRequired column to dbo.ellatra_license; Down removes it again.
 */
namespace Valmetor.Data.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Add_DateCheckRequired : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ellatra_license", "DateCheckRequired", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            // Dropping the column also discards every value stored in it.
            DropColumn("dbo.ellatra_license", "DateCheckRequired");
        }
    }
}
