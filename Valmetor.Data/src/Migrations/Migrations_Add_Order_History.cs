/*
 * Defines an Entity Framework code-first migration that adds an order-detail history table and
 * widens four money columns of ellatra_order_detail from two to four decimal places. Down reverses
 * both changes. The partial class pairs with its designer half, which supplies the migration Id
 * and target model through IMigrationMetadata.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Add_Order_History : DbMigration
    {
        /// <summary>
        /// Creates the history table with its primary key, four foreign keys and an index on each
        /// foreign-key column, then alters the existing order-detail columns.
        /// </summary>
        public override void Up()
        {
            // The user links are 128-character strings to match the Identity key in ellatra_users. The
            // order and employee links are nullable ints, so a history row can exist without them.
            CreateTable(
                "dbo.ellatra_order_detail_history",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        OldID = c.Int(),
                        OID = c.Int(),
                        EmployeeFromID = c.Int(),
                        PN = c.String(maxLength: 255),
                        Quantity = c.Int(nullable: false),
                        Vendor = c.String(maxLength: 255),
                        Note = c.Int(nullable: false),
                        Price = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Tax = c.Decimal(nullable: false, precision: 18, scale: 2),
                        PC = c.Decimal(nullable: false, precision: 18, scale: 2),
                        CreatedAt = c.DateTime(),
                        UpdatedAt = c.DateTime(),
                        CreatedByID = c.String(maxLength: 128),
                        UpdatedByID = c.String(maxLength: 128),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ellatra_users", t => t.CreatedByID)
                .ForeignKey("dbo.ellatra_employee", t => t.EmployeeFromID)
                .ForeignKey("dbo.ellatra_order", t => t.OID)
                .ForeignKey("dbo.ellatra_users", t => t.UpdatedByID)
                .Index(t => t.OID)
                .Index(t => t.EmployeeFromID)
                .Index(t => t.CreatedByID)
                .Index(t => t.UpdatedByID);
            
            // Raising the scale from 2 to 4 at precision 18 keeps existing values (12.34 becomes
            // 12.3400) but cuts the integer digits from 16 to 14, so a stored value of 10^14 or
            // more would not fit.
            AlterColumn("dbo.ellatra_order_detail", "Price", c => c.Decimal(nullable: false, precision: 18, scale: 4));
            AlterColumn("dbo.ellatra_order_detail", "Tax", c => c.Decimal(nullable: false, precision: 18, scale: 4));
            AlterColumn("dbo.ellatra_order_detail", "PC", c => c.Decimal(nullable: false, precision: 18, scale: 4));
            AlterColumn("dbo.ellatra_order_detail", "Promotion", c => c.Decimal(nullable: false, precision: 18, scale: 4));
        }
        
        /// <summary>
        /// Undoes Up in reverse order, removing the history table's foreign keys and indexes before
        /// the table is dropped at the end.
        /// </summary>
        public override void Down()
        {
            DropForeignKey("dbo.ellatra_order_detail_history", "UpdatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_order_detail_history", "OID", "dbo.ellatra_order");
            DropForeignKey("dbo.ellatra_order_detail_history", "EmployeeFromID", "dbo.ellatra_employee");
            DropForeignKey("dbo.ellatra_order_detail_history", "CreatedByID", "dbo.ellatra_users");
            DropIndex("dbo.ellatra_order_detail_history", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_order_detail_history", new[] { "CreatedByID" });
            DropIndex("dbo.ellatra_order_detail_history", new[] { "EmployeeFromID" });
            DropIndex("dbo.ellatra_order_detail_history", new[] { "OID" });
            // Narrowing back to scale 2 rounds any value that uses the third or fourth decimal
            // place, for example 1.2345 becomes 1.23, so Down does not restore those digits.
            AlterColumn("dbo.ellatra_order_detail", "Promotion", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            AlterColumn("dbo.ellatra_order_detail", "PC", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            AlterColumn("dbo.ellatra_order_detail", "Tax", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            AlterColumn("dbo.ellatra_order_detail", "Price", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            // Dropping the table also discards every history row it holds.
            DropTable("dbo.ellatra_order_detail_history");
        }
    }
}
