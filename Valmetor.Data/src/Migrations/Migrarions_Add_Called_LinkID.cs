/*
 * Adds a required Called flag to appointments and a required LinkID integer to messages. Down
 * drops both columns in reverse order and discards their stored values.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrarions_Add_Called_LinkID : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ellatra_appointment", "Called", c => c.Boolean(nullable: false));
            AddColumn("dbo.ellatra_message", "LinkID", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ellatra_message", "LinkID");
            DropColumn("dbo.ellatra_appointment", "Called");
        }
    }
}
