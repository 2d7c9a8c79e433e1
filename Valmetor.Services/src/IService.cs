/*
 * Service-layer contract for each entity type. It repeats every IRepository<T> member with the
 * same signatures and adds CheckExistChange, Save and SaveAsync.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Valmetor.Core.Domain.Configs;

namespace Valmetor.Services
{
    /// <summary>
    /// Writes are tracked by the unit of work and reach the database when Save or SaveAsync
    /// commits it.
    /// </summary>
    public interface IService<T>
        where T : class
    {
        void DisposeDBContext();
        /// <summary>
        /// The IQueryable result can take more operators before it is enumerated; all three
        /// arguments are optional.
        /// </summary>
        IQueryable<T> GetList(Expression<Func<T, bool>> where = null,
            Func<IQueryable<T>, IOrderedQueryable<T>> orderBy = null, string includeProperties = "");
        Task<IQueryable<T>> GetListAsync(Expression<Func<T, bool>> where = null,
            Func<IQueryable<T>, IOrderedQueryable<T>> orderBy = null, string includeProperties = "");
        T Find(object id);
        Task<T> FindAsync(object id);
        void Insert(T entity);
        Task InsertAsync(T entity);
        void Update(T entity);
        Task UpdateAsync(T entity);
        void Delete(T entity);
        void Delete(int id);
        void Delete(string id);
        Task DeleteAsync(T entity);
        Task DeleteAsync(int id);
        Task DeleteAsync(string id);
        void Deletes(IEnumerable<T> entities);
        Task DeletesAsync(IEnumerable<T> entities);
        /// <summary>
        /// Truncate and ReSeedID take the table name as a string that defaults to empty.
        /// </summary>
        int Truncate(string tableName = "");
        int ReSeedID(string tableName = "", int startID = 0);
        Task<int> TruncateAsync(string tableName = "");
        Task<int> ReSeedIDAsync(string tableName = "", int startID = 0);
        int QuerySQL(string sql = "");

        int SetChangeDB(string key = "", string guidClient = "");
        /// <summary>
        /// CheckExistChange is the one member typed with a concrete entity, Config, instead of T.
        /// </summary>
        List<Config> CheckExistChange();
        List<decimal> ExecuteStoreQuery(string sql = "");
        Task<int> QuerySQLAsync(string sql = "");
        int ExecProcedue(string storeName, string storeParam, params object[] parameter);
        /// <summary>
        /// Unlike the params form above, which returns an int, this overload takes a list of
        /// SqlParameter lists and returns nothing.
        /// </summary>
        void ExecProcedue(string storeName, string storeParam, List<List<System.Data.SqlClient.SqlParameter>> parameters);
        void RefeshDbContext();
        /// <summary>
        /// Save and SaveAsync hand back the int that the commit produces.
        /// </summary>
        Task<int> SaveAsync();
        int Save();
    }
}
