/*
 * Generic Entity Framework 6 repository for entity type T. It works through one IDataContext,
 * taken lazily from an IDatabaseFactory and cached, so repositories sharing a DatabaseFactory
 * share its context and its change tracking. Insert, Update and Delete only change tracked entity
 * state and never call SaveChanges themselves. Pending changes reach the database when the shared
 * context saves, which QuerySQL, QuerySQLAsync, SetChangeDB and ExecProcedue also trigger. Raw SQL
 * goes through the underlying ObjectContext, and most of those methods then reload tracked
 * entities from the store through RefeshAll. Several Async variants only run the synchronous
 * method through Task.Run, while FindAsync and QuerySQLAsync use EF's own async calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.SqlClient;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Data.Entity.Infrastructure;
using System.Linq;
using Valmetor.Core;
using Valmetor.Core.Data;

namespace Valmetor.Data
{
    public class RepositoryBase<T> : IRepository<T> where T : class
    {
        #region Properties
        /// <summary>
        /// Filled on the first DataContext access and reused afterwards, so every call on this
        /// repository sees the same context.
        /// </summary>
        private IDataContext _dataContext;
        private IDbSet<T> _dbSet;
        private readonly IDatabaseFactory _databaseFactory;
        /// <summary>
        /// Falls back to DataContext.DbSet&lt;T&gt;() if the set is still null, though the
        /// constructor normally fills it already.
        /// </summary>
        protected IDbSet<T> DbSet
        {
            get
            {
                return _dbSet ?? (_dbSet = DataContext.DbSet<T>());
            }
        }

        protected IDatabaseFactory DatabaseFactory
        {
            get { return _databaseFactory; }
        }

        protected IDataContext DataContext
        {
            get
            {
                // With DatabaseFactory this is the factory's shared instance, so another
                // repository built on the same factory gets the very same context.
                return _dataContext ?? (_dataContext = _databaseFactory.Get());
            }
        }
        #endregion

        public RepositoryBase(IDatabaseFactory databaseFactory)
        {
            _databaseFactory = databaseFactory;
            // Touching DataContext here creates the context eagerly at construction. A null
            // factory therefore fails right here with a NullReferenceException instead of on first
            // use.
            _dbSet = DataContext.DbSet<T>();
        }
       
        /// <summary>
        /// Disposes through the factory first, then disposes the cached context directly. With
        /// DatabaseFactory both reach the same instance, so any other repository sharing that
        /// factory is left holding a disposed context.
        /// </summary>
        public virtual void DisposeDBContext()
        {
            if(_databaseFactory != null)
            {
                _databaseFactory.IsDispose();
            }
            _dataContext.Dispose();
           
        }

        /// <summary>
        /// Only builds a deferred query; no SQL runs until the caller enumerates it, so the catch
        /// sees only errors raised while composing the expression. includeProperties is a comma
        /// list with empty entries dropped: "Customer,,Details" becomes Include("Customer") then
        /// Include("Details"). Names are not trimmed, so "Customer, Details" passes " Details" with
        /// its leading space.
        /// </summary>
        public virtual IQueryable<T> GetList(Expression<Func<T, bool>> where = null,
                                                   Func<IQueryable<T>, IOrderedQueryable<T>> orderBy = null,
                                                   string includeProperties = "")
        {
            try
            {
                IQueryable<T> query = DbSet;
                if (where != null)
                {
                    query = query.Where(where);
                }

                if (!string.IsNullOrEmpty(includeProperties))
                {
                    var includes = includeProperties.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var includeProperty in includes)
                    {
                        query = query.Include(includeProperty);
                    }
                }
                // Ordering is applied last, on top of the filter and the includes; with no orderBy
                // the filtered query comes back unordered.
                IQueryable<T> list = orderBy != null ? orderBy(query) : query;                                
                return list;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public virtual async Task<IQueryable<T>> GetListAsync(Expression<Func<T, bool>> where = null,
                                                   Func<IQueryable<T>, IOrderedQueryable<T>> orderBy = null,
                                                   string includeProperties = "")
        {
            // The worker thread only composes the query; the returned IQueryable is still deferred
            // and hits the database when enumerated.
            var list = await Task.Run(() => this.GetList(where, orderBy, includeProperties));
            return list;
        }

        public virtual T Find(object id)
        {
            // DbSet.Find looks among already tracked entities first and only then queries the
            // store, returning null when no row has that key.
            return DbSet.Find(id);
        }

        public virtual async Task<T> FindAsync(object id)
        {
            try
            {
                // IDbSet<T> has no FindAsync, so the set is cast to DbSet<T>;
                // ValmetorDataContext.DbSet returns base.Set<T>(), which satisfies the cast.
                var item = await ((DbSet<T>)DbSet).FindAsync(id);
                return item;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public virtual void Insert(T entity)
        {
            try
            {
                // Add only marks the entity Added in the shared context; the row is written on the
                // context's next save.
                DbSet.Add(entity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public virtual async Task InsertAsync(T entity)
        {
            await Task.Run(() => this.Insert(entity));
        }

        /// <summary>
        /// Reads the key from the incoming entity and looks it up with Find. If an entity with that
        /// key is tracked or stored, the incoming values are copied onto it, so only properties
        /// whose values differ become Modified. For example, passing Id 5 with a changed Price
        /// marks just Price. If no match exists, the incoming entity itself is attached as
        /// Modified, and every property is written on save.
        /// </summary>
        public virtual void Update(T entity)
        {
            try
            {
                var ent = DataContext.EntryGet(entity);
                // The key must be a public property named Id, looked up on the type that
                // DbSet.Create() returns. If T has none, GetProperty yields null and GetValue
                // throws, which the catch rethrows.
                object item = DbSet.Create().GetType().GetProperty("Id").GetValue(entity);
                var set = DataContext.DbSet<T>();
                var find = set.Find(item);
                if (find != null)
                {
                    var entry = DataContext.EntryGet(find);
                    // SetValues copies scalar values only; navigation properties on the incoming
                    // entity are not applied to the tracked one.
                    entry.CurrentValues.SetValues(entity);

                }
                else ent.State = EntityState.Modified;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public virtual async Task UpdateAsync(T entity)
        {
            await Task.Run(() => this.Update(entity));
        }

        /// <summary>
        /// Setting the state to Deleted also attaches a detached entity, so an instance built with
        /// only its key filled can be deleted. The DELETE is issued on the next save.
        /// </summary>
        public virtual void Delete(T entity)
        {
            try
            {
                if (entity == null)
                    throw new NullReferenceException("DeletePersistent");

                var ent = DataContext.EntryGet(entity);
                ent.State = EntityState.Deleted;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public virtual void Delete(int id)
        {
            // A key that matches no row makes Find return null, and Delete then throws its
            // "DeletePersistent" NullReferenceException.
            var entity = this.Find(id);
            this.Delete(entity);
        }

        public virtual void Delete(string id)
        {
            var entity = this.Find(id);
            this.Delete(entity);
        }

        public virtual async Task DeleteAsync(T entity)
        {
            await Task.Run(() => this.Delete(entity));
        }

        public virtual async Task DeleteAsync(int id)
        {
            await Task.Run(() => this.Delete(id));
        }

        public virtual async Task DeleteAsync(string id)
        {
            await Task.Run(() => this.Delete(id));
        }

        /// <summary>
        /// Marks entities one at a time. A null item stops the loop with the earlier items already
        /// marked Deleted.
        /// </summary>
        public virtual void Deletes(IEnumerable<T> entities)
        {
            foreach (var item in entities)
            {
                this.Delete(item);
            }
        }

        /// <summary>
        /// Awaits each delete before starting the next, so items are processed strictly in order.
        /// </summary>
        public virtual async Task DeletesAsync(IEnumerable<T> entities)
        {
            foreach (var item in entities)
            {
                await this.DeleteAsync(item);
            }
        }

        /// <summary>
        /// Issues DELETE FROM with the name placed into the SQL text exactly as given, so it must
        /// be a valid table name as written, for example "[dbo].[Orders]". The result is QuerySQL's
        /// SaveChanges count, not the number of rows removed. When HasValue is false, 0 is returned
        /// and the database is not touched.
        /// </summary>
        public virtual int Truncate(string tableName = "")
        {
            if (tableName.HasValue())
            {
                string sqlCommand = $"DELETE FROM {tableName};";
                return this.QuerySQL(sqlCommand);
            }
            else
                return 0;

        }

        public virtual int ReSeedID(string tableName = "", int startID = 0)
        {
            if (tableName.HasValue())
            {
                // For ("Orders", 0) this produces "DBCC CHECKIDENT ('Orders', RESEED, 0);". The
                // return value again comes from QuerySQL's SaveChanges, not from the reseed
                // itself.
                string sqlCommand = string.Format("DBCC CHECKIDENT ('{0}', RESEED, {1});", tableName, startID);
                return this.QuerySQL(sqlCommand);
            }
            else
                return 0;
        }

        /// <summary>
        /// Same DELETE FROM as Truncate, sent through QuerySQLAsync, with the same return rule.
        /// </summary>
        public virtual async Task<int> TruncateAsync(string tableName = "")
        {
            var context = ((IObjectContextAdapter)DataContext).ObjectContext;
            if (tableName.HasValue())
            {
                string sqlCommand = string.Format("DELETE FROM {0}", tableName);
                return await this.QuerySQLAsync(sqlCommand);
            }
            return 0;
        }

        public virtual async Task<int> ReSeedIDAsync(string tableName = "", int startID = 0)
        {
            if (tableName.HasValue())
            {
                string sqlCommand = string.Format("DBCC CHECKIDENT ('{0}', RESEED, {1});", tableName, startID);
                return await this.QuerySQLAsync(sqlCommand);
            }
            return 0;
        }

        /// <summary>
        /// Runs the command, then saves, then refreshes, in that order. The command's own
        /// affected-row count is discarded. SaveChanges also writes any changes pending in the
        /// shared context, and its count is what is returned: a DELETE removing ten rows with
        /// nothing pending returns 0. RefeshAll then reloads tracked entities so they show what the
        /// command changed.
        /// </summary>
        public virtual int QuerySQL(string sql = "")
        {
            try
            {
                if (sql.HasValue())
                {
                    var context = ((IObjectContextAdapter)DataContext).ObjectContext;
                    context.ExecuteStoreCommand(sql);
                    var number = context.SaveChanges();
                    RefeshAll(context);
                    return number;
                }
                else
                    return 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        
        /// <summary>
        /// Inserts or updates the ellatra_config row for key. Values are bound as parameters, and null
        /// arguments are stored as empty strings. New rows get Site and Lang set to 'all'. Returns
        /// the SaveChanges count, not the number of rows upserted.
        /// </summary>
        public virtual int SetChangeDB(string key = "", string guidClient = "")
        {
            try
            {
                string sqlCommand = @"IF EXISTS (SELECT * FROM [ellatra_config] WHERE [Key] = @key)
                                                    BEGIN	
	                                                    UPDATE [dbo].[ellatra_config] SET [Content] = @content WHERE [Key] = @key
                                                    END
                                                    ELSE
                                                    BEGIN 
	                                                    INSERT INTO [ellatra_config] ([Key] ,[Content] ,[Site] ,[Lang])
                                                         VALUES (@key ,@content ,'all','all')
                                                    END";
                if (sqlCommand.HasValue())
                {
                    var context = ((IObjectContextAdapter)DataContext).ObjectContext;
                    context.ExecuteStoreCommand(sqlCommand,
                        new SqlParameter("@key", key ?? string.Empty),
                        new SqlParameter("@content", guidClient ?? string.Empty));
                    // This save also writes any changes pending in the shared context. Unlike
                    // QuerySQL, no RefeshAll follows, so tracked entities keep their in-memory
                    // values.
                    var number = context.SaveChanges();
                    return number;
                }
                else
                    return 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Maps the first column of each result row to decimal. ToList runs the query before the
        /// refresh. No SaveChanges happens here, so pending tracked changes stay unsaved.
        /// </summary>
        public virtual List<decimal> ExecuteStoreQuery(string sql = "")
        {
            try
            {
                if (sql.HasValue())
                {
                    var context = ((IObjectContextAdapter)DataContext).ObjectContext;
                    var items = context.ExecuteStoreQuery<decimal>(sql).ToList();
                    RefeshAll(context);
                   
                    return items;
                }
                else
                    return new List<decimal>();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// Same order as QuerySQL: the command is awaited, then the save, then a synchronous
        /// RefeshAll.
        /// </summary>
        public virtual async Task<int> QuerySQLAsync(string sql = "")
        {
            try
            {
                if (sql.HasValue())
                {
                    var context = ((IObjectContextAdapter)DataContext).ObjectContext;
                    await context.ExecuteStoreCommandAsync(sql);
                    var number = await context.SaveChangesAsync();
                    this.RefeshAll(context);
                    return number;
                }
                else
                    return 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Maps each modified property's name to its original value, the value before the change:
        /// Price changed from 10 to 12 gives {"Price": 10}. A detached entity yields an empty
        /// dictionary.
        /// </summary>
        public IDictionary<string, object> GetModifiedProperties(T entity)
        {
            var item = new Dictionary<string, object>();
            var entry = DataContext.EntryGet(entity);
            if (entry.State != EntityState.Detached)
            {
                var props = from p in entry.CurrentValues.PropertyNames let prop = entry.Property(p) where prop.IsModified select prop;
                foreach (var prop in props)
                {
                    item.Add(prop.Name, prop.OriginalValue);
                }
            }
            return item;
        }

        public virtual int ExecProcedue(string storeName,string storeParam, params object[] parameter)
        {
            var context = ((IObjectContextAdapter)DataContext).ObjectContext;
            string sql = "exec " + storeName +" "+ storeParam;
            var i=context.ExecuteStoreCommand(sql, parameter);
            context.SaveChanges();
            RefeshAll(context);
            return i;
        }

        /// <summary>
        /// Runs the same command once per inner parameter list and saves after each run, then
        /// refreshes once at the end. An empty outer list executes nothing and only refreshes.
        /// </summary>
        public virtual void ExecProcedue(string storeName, string storeParam, List<List<SqlParameter>> parameters)
        {
            var context = ((IObjectContextAdapter)DataContext).ObjectContext;
            string sql = "exec " + storeName + " " + storeParam;
            foreach (var item in parameters)
            {
                context.ExecuteStoreCommand(sql, item.ToArray());
                context.SaveChanges();
            }
            RefeshAll(context);
        }

        public virtual void RefeshDbContext()
        {
            var context = ((IObjectContextAdapter)DataContext).ObjectContext;
            this.RefeshAll(context);
        }

        #region Private Methods
        /// <summary>
        /// Takes tracked entries that are Unchanged, Deleted or Modified and have an entity key,
        /// which leaves relationship entries out. Added entries are skipped because they have no
        /// store row yet. StoreWins overwrites current values with the database values, so unsaved
        /// edits on Modified entities are lost.
        /// </summary>
        private void RefeshAll(ObjectContext context)
        {
            var entities = from entry in context.ObjectStateManager.GetObjectStateEntries(EntityState.Unchanged | EntityState.Deleted | EntityState.Modified) where entry.EntityKey != null select entry.Entity;
            context.Refresh(RefreshMode.StoreWins, entities);
        }
        #endregion
    }
}
