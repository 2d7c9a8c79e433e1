using Dapper;
using System.Collections.Generic;
using System.Linq;
using Valmetor.Data.Models;

namespace Valmetor.Data
{
    /// <summary>
    /// Repo base. This interface will be implemented by other Repo.
    /// </summary>
    /// <typeparam name="T">Entity koppy of table on database schema</typeparam>
    public interface IRepositoryBase<T> where T : class
    {
        /// <summary>
        /// Chatch one instance of database with Id
        /// </summary>
        T Find(int Id);

        /// <summary>
        /// Find your data on db just on pass value.
        /// </summary>
        T FindByKey(string key, string value);

        /// <summary>
        /// Chatch list instance of database.
        /// Nessary one parameters from search SQL on interval params rowNum in sql
        /// </summary>
        IEnumerable<T> GetList(string where, string order, int pageCurrent, int pageSize);

        /// <summary>
        /// Chatch list instance of database.
        /// </summary>
        IEnumerable<T> GetList(string where, string order, string top);

        /// <summary>
        /// Chatch list instance of database.
        /// </summary>
        IEnumerable<T> GetList(string where, string order);

        /// <summary>
        /// Use when need write sql with text.
        /// </summary>
        /// <param name="querySQL">Sql will execute</param>
        IEnumerable<T> GetListTSql(string querySQL);

        /// <summary>
        /// Chatch count values from query SQL parameters.
        /// </summary>
        int Counter(string querySQL);
        
        /// <summary>
        /// New insert on database.
        /// </summary>
        T Insert(T entity);

        /// <summary>
        /// New inserts on database.
        /// </summary>
        List<T> Inserts(List<T> entities);

        /// <summary>
        /// Excute update on data.
        /// </summary>
        T Update(T entity);

        /// <summary>
        /// Use when need update list from database
        /// </summary>
        List<T> Updates(List<T> entities);

        /// <summary>
        /// Remove one instance from database by parameter id
        /// </summary>
        void RemoveByID(int id);

        /// <summary>
        /// Remove data by "key" parameters forn query sql
        /// </summary>
        void RemoveByKey(string key, string value);

        /// <summary>
        /// Remove one item by sql.
        /// </summary>
        void RemoveBySQL(string where = "");

        /// <summary>
        /// Execute a sql.
        /// </summary>
        int ExecuteSQL(string querySQL, params object[] param);

        /// <summary>
        /// Execute store procedue
        /// </summary>
        int ExecuteProcedue(string storeName, DynamicParameters parameter);

        /// <summary>
        /// Execute list procedue
        /// </summary>
        int ExecuteProcedueList(List<StoreProcedueExecModel> storeProcedueList);

        /// <summary>
        /// Change catch database from client.
        /// </summary>
        int SetChangeDB(string key = "", string guidClient = "");
    }
}
