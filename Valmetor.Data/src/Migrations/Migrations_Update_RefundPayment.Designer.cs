namespace Valmetor.Data.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class Migrations_Update_RefundPayment : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Migrations_Update_RefundPayment));
        
        string IMigrationMetadata.Id
        {
            get { return "201909030633556_Migrations_Update_RefundPayment"; }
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
