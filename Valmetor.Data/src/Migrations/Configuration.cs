namespace Valmetor.Data.Migrations
{
    using System.Data.Entity;
    using System.Data.Entity.Migrations;

    internal sealed class Configuration : DbMigrationsConfiguration<ValmetorDataContext>
    {
        public Configuration()
        {
            // Schema changes apply only through explicit migrations; the data-loss flag below
            // matters only if automatic migrations are turned on.
            AutomaticMigrationsEnabled = false;
            /// <summary>
            /// https://msdn.microsoft.com/en-us/library/dn789796%28v=vs.113%29.aspx
            /// </summary>
            AutomaticMigrationDataLossAllowed = true;
        }

        /// <summary>
        /// Runs after every migration to the latest version, so any seed added here must be safe to
        /// repeat.
        /// </summary>
        protected override void Seed(ValmetorDataContext context)
        {
            //  This method will be called after migrating to the latest version.
            //  You can use the DbSet<T>.AddOrUpdate() helper extension method
            //  to avoid creating duplicate seed data.
        }
    }
}
