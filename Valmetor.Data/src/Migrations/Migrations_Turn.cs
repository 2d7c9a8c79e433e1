/*
 * Creates the turn table. Each row links to one employee and, optionally, to the users who created
 * and last updated it, and each of those three foreign-key columns gets an index. Down drops the
 * foreign keys first, then the indexes, then the table.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Turn : DbMigration
    {
        /// <summary>
        /// CreatedByID and UpdatedByID must match the type and 128 length of the dbo.ellatra_users key,
        /// or the foreign keys fail.
        /// </summary>
        public override void Up()
        {
            // Only Id (an identity), AfternoonDuration and EmployeeID are required. Calendar,
            // MorningDuration, both dates and both user IDs accept null, so a row can be saved
            // with no audit user.
            CreateTable(
                "dbo.ellatra_turn",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Calendar = c.DateTime(),
                        MorningDuration = c.Int(),
                        AfternoonDuration = c.Int(nullable: false),
                        EmployeeID = c.Int(nullable: false),
                        CreateDate = c.DateTime(),
                        UpdateDate = c.DateTime(),
                        CreatedByID = c.String(maxLength: 128),
                        UpdatedByID = c.String(maxLength: 128),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ellatra_users", t => t.CreatedByID)
                .ForeignKey("dbo.ellatra_employee", t => t.EmployeeID)
                .ForeignKey("dbo.ellatra_users", t => t.UpdatedByID)
                .Index(t => t.EmployeeID)
                .Index(t => t.CreatedByID)
                .Index(t => t.UpdatedByID);
        }
        
        public override void Down()
        {
            // These steps reverse Up one by one: the links to users and employees come off first,
            // then the indexes, then the table itself.
            DropForeignKey("dbo.ellatra_turn", "UpdatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_turn", "EmployeeID", "dbo.ellatra_employee");
            DropForeignKey("dbo.ellatra_turn", "CreatedByID", "dbo.ellatra_users");
            DropIndex("dbo.ellatra_turn", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_turn", new[] { "CreatedByID" });
            DropIndex("dbo.ellatra_turn", new[] { "EmployeeID" });
            DropTable("dbo.ellatra_turn");
        }
    }
}
