/*
 * Adds and removes the dbo.ellatra_customer_discount table as one EF6 migration step, which the
 * generated Designer part of this partial class identifies by Id and links to its model snapshot.
 * Up builds the table with its keys and indexes, and Down undoes it in reverse, constraints before
 * the table.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Add_CustomerDiscount : DbMigration
    {
        /// <summary>
        /// Each row must point at an existing order, employee and customer, because those
        /// foreign-key columns are non-nullable ints. CreatedByID and UpdatedByID are optional
        /// strings of up to 128 characters that reference dbo.ellatra_users. TotalDiscount is
        /// decimal(18,2), so it holds at most 16 digits before the point and 2 after, and 1234.56
        /// fits.
        /// </summary>
        public override void Up()
        {
            CreateTable(
                "dbo.ellatra_customer_discount",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        OID = c.Int(nullable: false),
                        EmployeeID = c.Int(nullable: false),
                        CustomerID = c.Int(nullable: false),
                        TotalDiscount = c.Decimal(nullable: false, precision: 18, scale: 2),
                        HasNewDiscount = c.Boolean(nullable: false),
                        Status = c.Int(nullable: false),
                        CreatedAt = c.DateTime(nullable: false),
                        UpdatedAt = c.DateTime(nullable: false),
                        CreatedByID = c.String(maxLength: 128),
                        UpdatedByID = c.String(maxLength: 128),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ellatra_users", t => t.CreatedByID)
                .ForeignKey("dbo.ellatra_customer", t => t.CustomerID)
                .ForeignKey("dbo.ellatra_employee", t => t.EmployeeID)
                .ForeignKey("dbo.ellatra_order", t => t.OID)
                .ForeignKey("dbo.ellatra_users", t => t.UpdatedByID)
                .Index(t => t.OID)
                .Index(t => t.EmployeeID)
                .Index(t => t.CustomerID)
                .Index(t => t.CreatedByID)
                .Index(t => t.UpdatedByID);
            
        }
        
        /// <summary>
        /// Foreign keys are dropped before the indexes and the table, the reverse of Up, so no
        /// constraint still ties the table to users, orders, employees or customers when it is
        /// removed.
        /// </summary>
        public override void Down()
        {
            DropForeignKey("dbo.ellatra_customer_discount", "UpdatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_customer_discount", "OID", "dbo.ellatra_order");
            DropForeignKey("dbo.ellatra_customer_discount", "EmployeeID", "dbo.ellatra_employee");
            DropForeignKey("dbo.ellatra_customer_discount", "CustomerID", "dbo.ellatra_customer");
            DropForeignKey("dbo.ellatra_customer_discount", "CreatedByID", "dbo.ellatra_users");
            DropIndex("dbo.ellatra_customer_discount", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_customer_discount", new[] { "CreatedByID" });
            DropIndex("dbo.ellatra_customer_discount", new[] { "CustomerID" });
            DropIndex("dbo.ellatra_customer_discount", new[] { "EmployeeID" });
            DropIndex("dbo.ellatra_customer_discount", new[] { "OID" });
            DropTable("dbo.ellatra_customer_discount");
        }
    }
}
