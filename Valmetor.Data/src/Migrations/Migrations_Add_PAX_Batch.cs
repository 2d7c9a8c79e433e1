/*
 * Entity Framework code-based migration that adds the table dbo.ellatra_pax_bath_request, linked
 * to dbo.ellatra_users through two foreign keys, and removes it again on rollback. The other part
 * of this partial class supplies the migration Id, which sets where it falls in the migration
 * order, and the stored model snapshot used as its target.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Add_PAX_Batch : DbMigration
    {
        /// <summary>
        /// Creates the table with an identity key. Only CreatedByID and UpdatedByID get a foreign
        /// key and an index. AssignedToID is a plain nullable int with no constraint.
        /// </summary>
        public override void Up()
        {
            // dbo.ellatra_users must already exist. Every row must name an existing user in both
            // CreatedByID and UpdatedByID, since both are non-nullable foreign keys.
            CreateTable(
                "dbo.ellatra_pax_bath_request",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        format_version = c.String(),
                        response_version = c.String(),
                        passportNumber = c.String(),
                        body = c.String(),
                        headers = c.String(),
                        responseBody = c.String(),
                        Message = c.String(),
                        docnum = c.String(),
                        UpdatedByID = c.String(nullable: false, maxLength: 128),
                        CreatedByID = c.String(nullable: false, maxLength: 128),
                        AssignedToID = c.Int(),
                        CreatedDate = c.DateTime(nullable: false),
                        UpdatedDate = c.DateTime(nullable: false),
                        GroupCode = c.String(maxLength: 128),
                        Status = c.String(maxLength: 128),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ellatra_users", t => t.CreatedByID)
                .ForeignKey("dbo.ellatra_users", t => t.UpdatedByID)
                .Index(t => t.CreatedByID)
                .Index(t => t.UpdatedByID);
        }
        
        /// <summary>
        /// Undoes Up in the reverse order: the constraints first, then their indexes, then the
        /// table.
        /// </summary>
        public override void Down()
        {
            DropForeignKey("dbo.ellatra_pax_bath_request", "UpdatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_pax_bath_request", "CreatedByID", "dbo.ellatra_users");
            DropIndex("dbo.ellatra_pax_bath_request", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_pax_bath_request", new[] { "CreatedByID" });
            // Dropping the table also deletes every row stored in it.
            DropTable("dbo.ellatra_pax_bath_request");
        }
    }
}
