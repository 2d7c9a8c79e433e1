/*
 * Creates a turn table linked to an employee and to the users who created and last updated each
 * row, and adds a nullable first clock-in time to employees. It also adds a nullable key on
 * sign-in rows that points at an employee. Down takes this apart in reverse: foreign keys first,
 * then indexes, then columns, and the new table last.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class Migrations_Add_Employee_Turn : DbMigration
    {
        public override void Up()
        {
            // Id is an identity primary key. From, the three decimal totals and CreatedByID are
            // required, while To, UpdatedAt, FromAt, ToAt, Memo, Status and UpdatedByID may be
            // null. Precision 18 with scale 2 allows 16 digits before the point, for example
            // 9999999999999999.99.
            CreateTable(
                "dbo.ellatra_employee_turn",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        From = c.Int(nullable: false),
                        To = c.Int(),
                        TotalHourWork = c.Decimal(nullable: false, precision: 18, scale: 2),
                        TotalPriceOverTime = c.Decimal(nullable: false, precision: 18, scale: 2),
                        TotalSalary = c.Decimal(nullable: false, precision: 18, scale: 2),
                        CreatedAt = c.DateTime(nullable: false),
                        UpdatedAt = c.DateTime(),
                        FromAt = c.DateTime(),
                        ToAt = c.DateTime(),
                        Memo = c.String(maxLength: 128, unicode: false),
                        Status = c.String(maxLength: 128, unicode: false),
                        CreatedByID = c.String(nullable: false, maxLength: 128),
                        EmployeeID = c.Int(nullable: false),
                        UpdatedByID = c.String(maxLength: 128),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ellatra_users", t => t.CreatedByID)
                .ForeignKey("dbo.ellatra_employee", t => t.EmployeeID)
                .ForeignKey("dbo.ellatra_users", t => t.UpdatedByID)
                .Index(t => t.EmployeeID)
                .Index(t => t.CreatedByID)
                .Index(t => t.UpdatedByID);
            
            // The column is nullable, so existing employee rows remain valid without a value.
            AddColumn("dbo.ellatra_employee", "ClockInFirst", c => c.DateTime());
            // Nullable, so existing sign-in rows keep no employee link until one is set.
            AddColumn("dbo.ellatra_signin", "EmployeeWorkingID", c => c.Int());
            // The index is created on the new column before the foreign key that makes it
            // reference employee Id.
            CreateIndex("dbo.ellatra_signin", "EmployeeWorkingID");
            AddForeignKey("dbo.ellatra_signin", "EmployeeWorkingID", "dbo.ellatra_employee", "Id");
        }
        
        public override void Down()
        {
            // Constraints are removed before the indexes and columns they use, the reverse of the
            // order in which Up added them.
            DropForeignKey("dbo.ellatra_signin", "EmployeeWorkingID", "dbo.ellatra_employee");
            DropForeignKey("dbo.ellatra_employee_turn", "UpdatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_employee_turn", "EmployeeID", "dbo.ellatra_employee");
            DropForeignKey("dbo.ellatra_employee_turn", "CreatedByID", "dbo.ellatra_users");
            // The four indexes dropped here are the one on the sign-in column and the three that
            // the turn table's Index calls created.
            DropIndex("dbo.ellatra_signin", new[] { "EmployeeWorkingID" });
            DropIndex("dbo.ellatra_employee_turn", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_employee_turn", new[] { "CreatedByID" });
            DropIndex("dbo.ellatra_employee_turn", new[] { "EmployeeID" });
            DropColumn("dbo.ellatra_signin", "EmployeeWorkingID");
            DropColumn("dbo.ellatra_employee", "ClockInFirst");
            // The table goes last, once nothing on it is still referenced by a constraint this
            // migration added.
            DropTable("dbo.ellatra_employee_turn");
        }
    }
}
