/*
 * Supplies the generic CRUD layer that every service here inherits, plus raw SQL helpers. Reads go
 * straight to the repository. Insert, Update and Delete stage the change in the repository and
 * then commit it through the shared unit of work, by Save for the synchronous methods and
 * SaveAsync for the async ones. Only Save is virtual, so subclasses hook commits by overriding it,
 * and those hooks run only for the synchronous writes. The SQL helpers run text against the unit
 * of work's DbContext. SetChangeDB writes change markers into create_config, and CheckExistChange
 * reads the data_change config entries back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Web;
using Valmetor.Core.Caching;
using Valmetor.Core.Data;
using Valmetor.Core.Domain.Configs;
using Valmetor.Data;
using Valmetor.Data.Extensions;
using Valmetor.Utility;

namespace Valmetor.Services
{
    public class ServiceBase<TRepository, T> : IService<T>
        where TRepository : IRepository<T>
        where T : class
    {
        /// <summary>
        /// The private setter keeps the unit of work fixed after construction; subclasses can read
        /// it but not replace it.
        /// </summary>
        protected IUnitOfWork UnitOfWork { get; private set; }
        /// <summary>
        /// Kept private, so subclasses hold their own typed reference when they need
        /// repository-specific calls, as the services here do.
        /// </summary>
        private readonly TRepository _repository;
        public ServiceBase(
            TRepository repository,
            IUnitOfWork unitOfWork
        )
        {
            UnitOfWork = unitOfWork;
            _repository = repository;
        }

        public void RefeshDbContext()
        {
            // Needs an active HTTP request whose Items hold the context under _EntitiesContext;
            // outside a request HttpContext.Current is null. StoreWins makes database values
            // replace the tracked ones.
            var db = (DataEntities)HttpContext.Current.Items["_EntitiesContext"];
            db.RefreshAllEntites(RefreshMode.StoreWins);
        }

        /// <summary>
        /// The arguments are passed through unchanged; filtering, ordering and includeProperties
        /// handling are up to the repository.
        /// </summary>
        public IQueryable<T> GetList(
            Expression<Func<T, bool>> @where = null,
            Func<IQueryable<T>, IOrderedQueryable<T>> orderBy = null,
            string includeProperties = "")
        {
            return _repository.GetList(where: where, orderBy: orderBy, includeProperties: includeProperties);
        }

        public async Task<IQueryable<T>> GetListAsync(
            Expression<Func<T, bool>> @where = null,
            Func<IQueryable<T>, IOrderedQueryable<T>> orderBy = null,
            string includeProperties = "")
        {
            return await _repository.GetListAsync(where: where, orderBy: orderBy, includeProperties: includeProperties);
        }

        public T Find(object id)
        {
            return _repository.Find(id);
        }

        public async Task<T> FindAsync(object id)
        {
            return await _repository.FindAsync(id);
        }

        /// <summary>
        /// Each write commits at once, so several writes through one service are separate
        /// SaveChanges calls, not one batch.
        /// </summary>
        public void Insert(T entity)
        {
            _repository.Insert(entity);
            // Save is virtual, so a subclass override runs here. AppointmentService, for example,
            // writes its change marker after each insert.
            Save();
        }

        /// <summary>
        /// Commits through SaveAsync, which bypasses the virtual Save, so overrides of Save do not
        /// run for async writes.
        /// </summary>
        public async Task InsertAsync(T entity)
        {
            _repository.Insert(entity);
            await SaveAsync();
        }

        public void Update(T entity)
        {
            _repository.Update(entity);
            Save();
        }

        public async Task UpdateAsync(T entity)
        {
            _repository.Update(entity);
            await SaveAsync();
        }

        public void Delete(T entity)
        {
            _repository.Delete(entity);
            Save();
        }

        /// <summary>
        /// Finds the entity by key first, then deletes it and commits in the same call.
        /// </summary>
        public void Delete(int id)
        {
            var item = _repository.Find(id);
            _repository.Delete(item);
            Save();
        }

        public void Delete(string id)
        {
            var item = _repository.Find(id);
            _repository.Delete(item);
            Save();
        }

        public async Task DeleteAsync(T entity)
        {
            _repository.Delete(entity);
            await SaveAsync();
        }

        public async Task DeleteAsync(int id)
        {
            // The lookup stays synchronous here; only the commit is awaited.
            var item = _repository.Find(id);
            _repository.Delete(item);
            await SaveAsync();
        }

        public async Task DeleteAsync(string id)
        {
            var item = _repository.Find(id);
            _repository.Delete(item);
            await SaveAsync();
        }

        public void Deletes(IEnumerable<T> entities)
        {
            _repository.Delete(entities);
            Save();
        }

        public async Task DeletesAsync(IEnumerable<T> entities)
        {
            _repository.Delete(entities);
            await SaveAsync();
        }

        public async Task<int> SaveAsync()
        {
            return await UnitOfWork.SaveChangesAsync();
        }

        /// <summary>
        /// The one virtual member. Subclasses override it to act after each synchronous commit,
        /// calling base.Save to keep the commit itself.
        /// </summary>
        public virtual int Save()
        {
            return UnitOfWork.SaveChanges();
        }

        public void DisposeDBContext()
        {
            UnitOfWork.DisposeDBContext();
        }

        public int Truncate(string tableName = "")
        {
            // tableName is placed into the statement text as given, so Truncate("logs") runs
            // truncate table logs.
            return UnitOfWork.GetDbContext().Database.ExecuteSqlCommand("truncate table " + tableName);
        }
        public async Task<int> TruncateAsync(string tableName = "")
        {
            return await UnitOfWork.GetDbContext().Database.ExecuteSqlCommandAsync("truncate table " + tableName);
        }

        public int ReSeedID(string tableName = "", int startID = 0)
        {
            // Reseeds to one below startID. Example: ReSeedID("orders", 100) runs DBCC CHECKIDENT
            // ('orders', RESEED, 99), and the default startID of 0 reseeds to -1.
            startID -= 1;
            var result = "DBCC CHECKIDENT ('" + tableName + "', RESEED, " + startID + ")";
            return UnitOfWork.GetDbContext().Database.ExecuteSqlCommand(result);
        }

        public async Task<int> ReSeedIDAsync(string tableName = "", int startID = 0)
        {
            startID -= 1;
            var result = "DBCC CHECKIDENT ('" + tableName + "', RESEED, " + startID + ")";
            return await UnitOfWork.GetDbContext().Database.ExecuteSqlCommandAsync("DBCC CHECKIDENT ('" + tableName + "', RESEED, " + startID + ")");
        }

        /// <summary>
        /// Runs any non-query SQL text and returns the count the database reports.
        /// </summary>
        public int QuerySQL(string sql = "")
        {
            return UnitOfWork.GetDbContext().Database.ExecuteSqlCommand(sql);
        }

        public async Task<int> QuerySQLAsync(string sql = "")
        {
            return await UnitOfWork.GetDbContext().Database.ExecuteSqlCommandAsync(sql);
        }

        /// <summary>
        /// Upserts a change marker: key is the NAME and guidClient is the value written, and null
        /// arguments become empty strings.
        /// </summary>
        public int SetChangeDB(string key = "", string guidClient = "")
        {
            var sql = "update create_config set value = {0} where NAME = {1}";
            // {0} and {1} become command parameters filled from guidClient and key in that order.
            // The insert below relies on the same order, putting {1} into NAME and {0} into VALUE.
            var executed = UnitOfWork.GetDbContext().Database.ExecuteSqlCommand(sql, guidClient ?? "", key ?? "");
            // No row matched, so a marker row is inserted. The return value is still the update
            // count, so a first call that inserts returns 0, and later calls return the number of
            // rows updated.
            if (executed == 0)
            {
                // Builds the row ID from a new GUID and the local time. The first 13 GUID
                // characters are eight hex digits, a hyphen and four hex digits. Removing the
                // hyphen leaves 12, followed by 14 timestamp digits, for 26 characters.
                var create = Guid.NewGuid().ToString().Substring(0, 13).Replace("-", "") + DateTime.Now.ToString("yyyyMMddHHmmss");
                var insert = "INSERT INTO ixvavik.create_config (ID, NAME, DESCRIPTION, VALUE, DEFAULT_VALUE, ALLOWED_VALUES, CREATED_BY, CREATED_AT, CHANGED_BY, CHANGED_AT, RECORD_STATUS, IS_ADMIN, AUTOLOAD, DATATYPE, MIN_LENGTH, MAX_LENGTH, MIN_NUM, MAX_NUM, CONFIG_GROUP, PERMALINK, IS_ADVANCED, MODULE, DISPLAY_INDEX, AUTHORIZED_SITE, TYPE_INPUT, VALUES_OF_LIST, TYPE_TAG_INPUT_HTML, VALUES_LIST_CONFIG, ATTRIBUTE_TYPE, ATTRIBUTE_VALUE) VALUES ('" + create + "', {1}, 'Array for enums: YesNo, YesNoEmpty', {0}, NULL, 'Local, Machine, User, Process'," +
                    " NULL, NOW(), NULL, NOW(), 'Active', 1, 0, 'varchar', 0, 50, 0, 0, 'BUS', NULL, 0, 'System', 103, NULL, '', '', '', '', '','','')";
                UnitOfWork.GetDbContext().Database.ExecuteSqlCommand(insert, guidClient ?? "", key ?? "");
            }
            return executed;
        }

        /// <summary>
        /// Loads every config entry whose key is any of the data_change keys listed; a key with no
        /// row yet is simply missing from the list.
        /// </summary>
        public List<Config> CheckExistChange()
        {
            return UnitOfWork.GetDbContext().Set<Config>().Where(o =>
                    o.Key == ConfigCode.data_change_user
                    || o.Key == ConfigCode.data_change_language
                    || o.Key == ConfigCode.data_change_group
                    || o.Key == ConfigCode.data_change_right_group
                    || o.Key == ConfigCode.data_change_category
                    || o.Key == ConfigCode.data_change_product
                    || o.Key == ConfigCode.data_change_news
                    || o.Key == ConfigCode.data_change_review
                    || o.Key == ConfigCode.data_change_media
                    || o.Key == ConfigCode.data_change_log_temp
                    || o.Key == ConfigCode.data_change_car_place
                    || o.Key == ConfigCode.data_change_order_table
            || o.Key == ConfigCode.data_change_employee
            || o.Key == ConfigCode.data_change_appointment
            || o.Key == ConfigCode.data_change_signin)
                .ToList();
        }

        /// <summary>
        /// The query must return a single column convertible to decimal; each row becomes one list
        /// element.
        /// </summary>
        public List<decimal> ExecuteStoreQuery(string sql = "")
        {
            return UnitOfWork.GetDbContext().Database.SqlQuery<decimal>(sql).ToList();
        }

        #region Stored Procedure
        public int ExecProcedue(string storeName, string storeParam, params object[] parameter)
        {
            var result = 0;
            if (!String.IsNullOrWhiteSpace(storeParam))
                result = UnitOfWork.GetDbContext().Database.SqlQuery<int>(storeName + " " + storeParam, parameter).Cast<int>().FirstOrDefault();
            if (String.IsNullOrWhiteSpace(storeParam))
                result = UnitOfWork.GetDbContext().Database.SqlQuery<int>(storeName).Cast<int>().FirstOrDefault();
            return result;
        }

        /// <summary>
        /// Runs the same statement once per inner list, with each list supplying one call's
        /// parameters. An empty outer list runs nothing, and nothing is returned.
        /// </summary>
        public void ExecProcedue(string storeName, string storeParam, List<List<System.Data.SqlClient.SqlParameter>> parameters)
        {
            string sql = storeName + " " + storeParam;
            foreach (var par in parameters)
            {
                UnitOfWork.GetDbContext().Database.ExecuteSqlCommand(sql, par.Cast<object>().ToArray());
            }
        }
        #endregion
    }
}
