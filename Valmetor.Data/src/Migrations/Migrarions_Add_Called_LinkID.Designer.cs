namespace Valmetor.Data.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class Migrarions_Add_Called_LinkID : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Migrarions_Add_Called_LinkID));
        
        string IMigrationMetadata.Id
        {
            get { return "201906250727252_Migrarions_Add_Called_LinkID"; }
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
