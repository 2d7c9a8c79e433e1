namespace Valmetor.Data.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class Migration_Add_Table_ActualAmount : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Migration_Add_Table_ActualAmount));
        
        string IMigrationMetadata.Id
        {
            get { return "201904030937184_Migration_Add_Table_ActualAmount"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            CreateTable(
                "dbo.ellatra_report_sumary_real",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        ActualIncome = c.Decimal(nullable: false, precision: 18, scale: 2),
                        ActualExpense = c.Decimal(nullable: false, precision: 18, scale: 2),
                        BeginBalance = c.Decimal(nullable: false, precision: 18, scale: 2),
                        EndBalance = c.Decimal(nullable: false, precision: 18, scale: 2),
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
            DropForeignKey("dbo.ellatra_report_sumary_real", "UpdatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_report_sumary_real", "CreatedByID", "dbo.ellatra_users");
            DropIndex("dbo.ellatra_report_sumary_real", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_report_sumary_real", new[] { "CreatedByID" });
            DropTable("dbo.ellatra_report_sumary_real");
        }
    }
}
