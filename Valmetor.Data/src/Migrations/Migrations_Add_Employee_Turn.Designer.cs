namespace Valmetor.Data.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class Migrations_Add_Employee_Turn : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Migrations_Add_Employee_Turn));
        
        string IMigrationMetadata.Id
        {
            get { return "201906070404509_Migrations_Add_Employee_Turn"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
