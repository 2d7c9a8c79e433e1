/*
 * Defines an Entity Framework 6 code-first migration that adds a customer note table and an
 * appointment history table, each with an identity key, audit columns and foreign keys into the
 * existing users, employee and customer tables. Up creates both tables with their keys and
 * indexes, and Down undoes this by removing foreign keys, then indexes, then the tables. The other
 * half of this partial class supplies the migration Id and target model through
 * IMigrationMetadata, and its Source is null.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Add_Table_History : DbMigration
    {
        /// <summary>
        /// Neither new table references the other, so they could be created in either order, but
        /// every table named in a foreign key must already exist.
        /// </summary>
        public override void Up()
        {
            // CreatedByID and UpdatedByID are 128-character strings that both point at the users
            // table, so two separate foreign keys to the same principal are created. Every foreign
            // key column here also gets its own index.
            CreateTable(
                "dbo.ellatra_customer_note",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        CustomerID = c.Int(nullable: false),
                        EmployeeID = c.Int(nullable: false),
                        NoteData = c.String(nullable: false, maxLength: 1000, storeType: "ntext"),
                        CreatedDate = c.DateTime(nullable: false),
                        UpdatedDate = c.DateTime(nullable: false),
                        CreatedByID = c.String(nullable: false, maxLength: 128),
                        UpdatedByID = c.String(nullable: false, maxLength: 128),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ellatra_users", t => t.CreatedByID)
                .ForeignKey("dbo.ellatra_customer", t => t.CustomerID)
                .ForeignKey("dbo.ellatra_employee", t => t.EmployeeID)
                .ForeignKey("dbo.ellatra_users", t => t.UpdatedByID)
                .Index(t => t.CustomerID)
                .Index(t => t.EmployeeID)
                .Index(t => t.CreatedByID)
                .Index(t => t.UpdatedByID);
            
            // EmployeeDeleteID and DeleteDate are nullable, so a row that was never deleted can
            // leave them null, and the employee foreign key then does not constrain it. Unlike the
            // note table, this table has no customer foreign key.
            CreateTable(
                "dbo.ellatra_appointment_history",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        GuestFirstName = c.String(nullable: false, maxLength: 250),
                        GuestLastName = c.String(nullable: false, maxLength: 250),
                        GuestEmail = c.String(nullable: false, maxLength: 250),
                        GuestPhone = c.String(nullable: false, maxLength: 250),
                        EmailSent = c.DateTime(nullable: false),
                        AppointmentDate = c.DateTime(nullable: false),
                        AppointmentNote = c.String(maxLength: 4000, storeType: "ntext"),
                        Deleted = c.Boolean(nullable: false),
                        EmployeeDeleteID = c.Int(),
                        DeleteDate = c.DateTime(),
                        CreatedDate = c.DateTime(nullable: false),
                        UpdatedDate = c.DateTime(nullable: false),
                        CreatedByID = c.String(nullable: false, maxLength: 128),
                        UpdatedByID = c.String(nullable: false, maxLength: 128),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ellatra_users", t => t.CreatedByID)
                .ForeignKey("dbo.ellatra_employee", t => t.EmployeeDeleteID)
                .ForeignKey("dbo.ellatra_users", t => t.UpdatedByID)
                .Index(t => t.CreatedByID)
                .Index(t => t.EmployeeDeleteID)
                .Index(t => t.UpdatedByID);
            
        }
        
        /// <summary>
        /// Each foreign key is named by dependent table, column and principal table, and these must
        /// match the ones created in Up for the drops to succeed.
        /// </summary>
        public override void Down()
        {
            DropForeignKey("dbo.ellatra_appointment_history", "UpdatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_appointment_history", "EmployeeDeleteID", "dbo.ellatra_employee");
            DropForeignKey("dbo.ellatra_appointment_history", "CreatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_customer_note", "UpdatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_customer_note", "EmployeeID", "dbo.ellatra_employee");
            DropForeignKey("dbo.ellatra_customer_note", "CustomerID", "dbo.ellatra_customer");
            DropForeignKey("dbo.ellatra_customer_note", "CreatedByID", "dbo.ellatra_users");
            // Indexes are removed only after the foreign keys on the same columns have been
            // dropped.
            DropIndex("dbo.ellatra_appointment_history", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_appointment_history", new[] { "CreatedByID" });
            DropIndex("dbo.ellatra_appointment_history", new[] { "EmployeeDeleteID" });
            DropIndex("dbo.ellatra_customer_note", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_customer_note", new[] { "CreatedByID" });
            DropIndex("dbo.ellatra_customer_note", new[] { "EmployeeID" });
            DropIndex("dbo.ellatra_customer_note", new[] { "CustomerID" });
            // The tables go last, in the reverse of their creation order.
            DropTable("dbo.ellatra_appointment_history");
            DropTable("dbo.ellatra_customer_note");
        }
    }
}
