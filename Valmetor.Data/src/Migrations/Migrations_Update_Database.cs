/*
 * Adds a QtyPrice string column with no length cap and no required flag to the appointment detail
 * table, and Down drops it with its data.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Update_Database : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ellatra_appointment_detail", "QtyPrice", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ellatra_appointment_detail", "QtyPrice");
        }
    }
}
