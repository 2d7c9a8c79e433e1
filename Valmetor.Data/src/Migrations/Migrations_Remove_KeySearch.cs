namespace Valmetor.Data.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class Migrations_Remove_KeySearch : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Migrations_Remove_KeySearch));
        
        string IMigrationMetadata.Id
        {
            get { return "201904020857071_Migrations_Remove_KeySearch"; }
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
            DropColumn("dbo.ellatra_product", "KeySearch");
        }
        
        public override void Down()
        {
            AddColumn("dbo.ellatra_product", "KeySearch", c => c.String(nullable: false, maxLength: 255));
        }
    }
}
