/*
 * Adds the CashIn and CashOut money columns to dbo.ellatra_report_sumary_real in Up, and drops
 * them again, in reverse order, in Down.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Add_CashInOut : DbMigration
    {
        public override void Up()
        {
            // Rows already in the table need a value for a non-null column, so both columns start
            // at 0 with two decimal places.
            AddColumn("dbo.ellatra_report_sumary_real", "CashIn", c => c.Decimal(nullable: false, precision: 18, scale: 2, defaultValue: 0m));
            AddColumn("dbo.ellatra_report_sumary_real", "CashOut", c => c.Decimal(nullable: false, precision: 18, scale: 2, defaultValue: 0m));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ellatra_report_sumary_real", "CashOut");
            DropColumn("dbo.ellatra_report_sumary_real", "CashIn");
        }
    }
}
