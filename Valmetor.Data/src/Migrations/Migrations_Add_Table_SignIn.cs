namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class Migrations_Add_Table_SignIn : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        public override void Up()
        {
            CreateTable(
                "dbo.ellatra_signin",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        CustomerID = c.Int(nullable: false),
                        ClassId = c.Int(),
                        TeacherChurchId = c.Int(),
                        Churchname = c.String(),
                        SignYear = c.DateTime(nullable: false),
                        SignMonth = c.DateTime(nullable: false),
                        SignDay = c.DateTime(nullable: false),
                        SignStart = c.DateTime(),
                        SignEnd = c.DateTime(),
                        SignMemo = c.String(maxLength: 128),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ellatra_customer", t => t.CustomerID, cascadeDelete: false)
                .Index(t => t.CustomerID);
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ellatra_signin", "CustomerID", "dbo.ellatra_customer");
            DropIndex("dbo.ellatra_signin", new[] { "CustomerID" });
            DropTable("dbo.ellatra_signin");
        }
        
        System.String System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "201905170957384_Migrations_Add_Table_SignIn"; }
        }
        
        System.String System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        System.String System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(Migrations_Add_Table_SignIn));
    }
}
