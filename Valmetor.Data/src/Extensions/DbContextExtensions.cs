/*
 * Reloads entities tracked by an Entity Framework DbContext from the database, working through its
 * underlying ObjectContext. The two convenience overloads pass either a type or null (meaning all
 * types) to the main method. The main method returns the same context, so calls can be chained.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Linq;

namespace Valmetor.Data.Extensions
{
    public static class DbContextExtensions
    {
        /// <summary>
        /// Matching uses the exact runtime type, so entities of a derived type, including generated
        /// proxy types, are not refreshed when entityType is given.
        /// </summary>
        public static DbContext RefreshEntites(this DbContext dbContext, RefreshMode refreshMode, Type entityType)
        {
            var objectContext = (dbContext as IObjectContextAdapter).ObjectContext;
            // Detached and unsaved added entries are excluded: they cannot be reloaded.
            var refreshableObjects = (from entry in objectContext.ObjectStateManager.GetObjectStateEntries(System.Data.Entity.EntityState.Unchanged | System.Data.Entity.EntityState.Deleted | System.Data.Entity.EntityState.Modified)
                                      where (entityType == null || entry.Entity.GetType() == entityType) && entry.EntityKey != null
                                      select entry.Entity).ToArray();
            // With StoreWins, local changes to these entities are overwritten by database values.
            objectContext.Refresh(refreshMode, refreshableObjects);
            return dbContext;
        }
        public static DbContext RefreshAllEntites(this DbContext dbContext, RefreshMode refreshMode)
        {
            return RefreshEntites(dbContext, refreshMode, null);
        }

        /// <summary>
        /// Equivalent to passing typeof(TEntity), with the same exact-type matching.
        /// </summary>
        public static DbContext RefreshEntites<TEntity>(this DbContext dbContext, RefreshMode refreshMode)
        {
            return RefreshEntites(dbContext, refreshMode, typeof(TEntity));
        }
    }
}
