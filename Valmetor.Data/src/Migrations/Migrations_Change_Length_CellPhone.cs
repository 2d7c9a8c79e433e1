namespace Valmetor.Data.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class Migrations_Change_Length_CellPhone : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Migrations_Change_Length_CellPhone));
        
        string IMigrationMetadata.Id
        {
            get { return "201901150318001_Migrations_Change_Length_CellPhone"; }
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
            AlterColumn("dbo.ellatra_customer", "Phone", c => c.String(maxLength: 250));
            AlterColumn("dbo.ellatra_customer", "Cell", c => c.String(maxLength: 250));
        }
        
        public override void Down()
        {
            AlterColumn("dbo.ellatra_customer", "Cell", c => c.String(maxLength: 100));
            AlterColumn("dbo.ellatra_customer", "Phone", c => c.String(maxLength: 100));
        }
    }
}
