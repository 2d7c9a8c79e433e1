namespace Valmetor.Data.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class Migrations_Add_Response : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Migrations_Add_Response));
        
        string IMigrationMetadata.Id
        {
            get { return "202002240413544_Migrations_Add_Response"; }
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
