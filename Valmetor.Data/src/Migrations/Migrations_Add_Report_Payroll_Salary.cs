/*
 * Defines the schema step that adds a salary report table, paired with a designer half that
 * supplies its migration Id and a Target model read from resources. Up builds the table with an
 * identity key and three foreign keys, and indexes each foreign key column. Down removes the same
 * objects in reverse order.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Add_Report_Payroll_Salary : DbMigration
    {
        /// <summary>
        /// Creates the salary report table. EmployeeID is nullable, so a row may exist without an
        /// employee, while CreatedByID and UpdatedByID must always name existing rows in ellatra_users.
        /// </summary>
        public override void Up()
        {
            // Ten amount columns are required. TotalSalary, PaymentDate, MonthOfSalary and Note
            // may be null. Each decimal(18,2) holds 16 digits before the point and 2 after, so
            // 1234.567 would be stored to two places.
            CreateTable(
                "dbo.ellatra_report_payroll_salary",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        CreatedDate = c.DateTime(nullable: false),
                        UpdatedDate = c.DateTime(nullable: false),
                        GrossSalary = c.Decimal(nullable: false, precision: 18, scale: 2),
                        AdvanceSalary = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Incentive = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Overtime = c.Decimal(nullable: false, precision: 18, scale: 2),
                        BreakfastAmount = c.Decimal(nullable: false, precision: 18, scale: 2),
                        ProvidentFund = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Income = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Koshoborta = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Online = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Cash = c.Decimal(nullable: false, precision: 18, scale: 2),
                        EmployeeID = c.Int(),
                        TotalSalary = c.Decimal(precision: 18, scale: 2),
                        PaymentDate = c.DateTime(),
                        MonthOfSalary = c.String(maxLength: 128),
                        Note = c.String(maxLength: 128),
                        CreatedByID = c.String(nullable: false, maxLength: 128),
                        UpdatedByID = c.String(nullable: false, maxLength: 128),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ellatra_users", t => t.CreatedByID)
                .ForeignKey("dbo.ellatra_employee", t => t.EmployeeID)
                .ForeignKey("dbo.ellatra_users", t => t.UpdatedByID)
                .Index(t => t.EmployeeID)
                .Index(t => t.CreatedByID)
                .Index(t => t.UpdatedByID);
            
        }
        
        /// <summary>
        /// Undoes Up in reverse order: constraints first, then indexes, then the table itself. Any
        /// salary rows stored by then are lost.
        /// </summary>
        public override void Down()
        {
            // CreatedByID and UpdatedByID both point at ellatra_users, so each constraint is named
            // by its own column.
            DropForeignKey("dbo.ellatra_report_payroll_salary", "UpdatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_report_payroll_salary", "EmployeeID", "dbo.ellatra_employee");
            DropForeignKey("dbo.ellatra_report_payroll_salary", "CreatedByID", "dbo.ellatra_users");
            // Each index is found by its column list, which maps to the default IX_ name that
            // Index gave it in Up.
            DropIndex("dbo.ellatra_report_payroll_salary", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_report_payroll_salary", new[] { "CreatedByID" });
            DropIndex("dbo.ellatra_report_payroll_salary", new[] { "EmployeeID" });
            DropTable("dbo.ellatra_report_payroll_salary");
        }
    }
}
