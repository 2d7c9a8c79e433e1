/*
 * Creates the license table with an identity key, three text keys of up to 500 characters, audit
 * dates and two user references. Each user reference gets a foreign key and an index. Down removes
 * these in reverse order.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Create_Table_License : DbMigration
    {
        /// <summary>
        /// Id is a non-null identity column, so the database assigns it on insert, and it serves as
        /// the primary key.
        /// </summary>
        public override void Up()
        {
            // CreatedByID and UpdatedByID are nullable 128-character strings sized to the key of
            // dbo.ellatra_users. Both reference that same table, each with its own index. Dates are
            // nullable too.
            CreateTable(
                "dbo.ellatra_license",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Key1 = c.String(maxLength: 500),
                        Key2 = c.String(maxLength: 500),
                        Key3 = c.String(maxLength: 500),
                        CreatedDate = c.DateTime(),
                        UpdatedDate = c.DateTime(),
                        CreatedByID = c.String(maxLength: 128),
                        UpdatedByID = c.String(maxLength: 128),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ellatra_users", t => t.CreatedByID)
                .ForeignKey("dbo.ellatra_users", t => t.UpdatedByID)
                .Index(t => t.CreatedByID)
                .Index(t => t.UpdatedByID);
        }
        
        public override void Down()
        {
            // Both foreign keys come off first, then the indexes on the same columns, then the
            // table, undoing Up step by step.
            DropForeignKey("dbo.ellatra_license", "UpdatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_license", "CreatedByID", "dbo.ellatra_users");
            DropIndex("dbo.ellatra_license", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_license", new[] { "CreatedByID" });
            // Dropping the table discards every stored license row.
            DropTable("dbo.ellatra_license");
        }
    }
}
