namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class Migrations_Add_Column_Owner : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ellatra_employee", "Owner", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ellatra_employee", "Owner");
        }
    }
}
