/*
 * Implements the generic repository contract for UserPosition by inheriting
 * RepositoryBase<UserPosition>. Each IRepositoryBase<UserPosition> operation is declared
 * explicitly as a pass-through to the base method of the same name. A call made through the
 * interface goes to RepositoryBase, which uses the factory supplied at construction, and the
 * result comes back untouched. All behaviour on missing rows, empty inputs or database errors is
 * therefore inherited.
 */
using System.Collections.Generic;
using Valmetor.Data;
using Valmetor.Core.Domain.User;
using Valmetor.Data.Infrastructure;

namespace Valmetor.Repositories.User
{
    public class UserPositionRepository : RepositoryBase<UserPosition>, IUserPositionRepository
    {
        /// <summary>
        /// Kept alongside the base class's copy of the factory; it is the only state this class
        /// adds.
        /// </summary>
        IConnectionFactory _connectionFactory;

        public UserPositionRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
            this._connectionFactory = connectionFactory;
        }

        #region GenericRepository

        UserPosition IRepositoryBase<UserPosition>.Find(int Id)
        {
            return base.Find(Id);
        }

        UserPosition IRepositoryBase<UserPosition>.FindByKey(string key, string value)
        {
            return base.FindByKey(key, value);
        }

        /// <summary>
        /// Both paging integers reach base.GetList exactly as the caller supplied them.
        /// </summary>
        IEnumerable<UserPosition> IRepositoryBase<UserPosition>.GetList(string where, string order, int pageCurrent, int pageSize)
        {
            return base.GetList(where, order, pageCurrent, pageSize);
        }

        IEnumerable<UserPosition> IRepositoryBase<UserPosition>.GetList(string where, string order, string top)
        {
            return base.GetList(where, order, top);
        }

        IEnumerable<UserPosition> IRepositoryBase<UserPosition>.GetList(string where, string order)
        {
            return base.GetList(where, order);
        }

        IEnumerable<UserPosition> IRepositoryBase<UserPosition>.GetListTSql(string querySQL)
        {
            return base.GetListTSql(querySQL);
        }

        int IRepositoryBase<UserPosition>.Counter(string querySQL)
        {
            return base.Counter(querySQL);
        }

        UserPosition IRepositoryBase<UserPosition>.Insert(UserPosition entity)
        {
            return base.Insert(entity);
        }

        List<UserPosition> IRepositoryBase<UserPosition>.Inserts(List<UserPosition> entities)
        {
            return base.Inserts(entities);
        }

        /// <summary>
        /// The updated entity returned is whatever base.Update yields for this UserPosition.
        /// </summary>
        UserPosition IRepositoryBase<UserPosition>.Update(UserPosition entity)
        {
            return base.Update(entity);
        }

        /// <summary>
        /// The batch update hands the whole list over in one call, with no per-item loop here. How
        /// a partial failure is handled depends on the base method.
        /// </summary>
        List<UserPosition> IRepositoryBase<UserPosition>.Updates(List<UserPosition> entities)
        {
            return base.Updates(entities);
        }

        void IRepositoryBase<UserPosition>.RemoveByID(int id)
        {
            base.RemoveByID(id);
        }

        void IRepositoryBase<UserPosition>.RemoveByKey(string key, string value)
        {
            base.RemoveByKey(key, value);
        }

        void IRepositoryBase<UserPosition>.RemoveBySQL(string where)
        {
            base.RemoveBySQL(where);
        }

        /// <summary>
        /// The object[] of parameters travels with the SQL string to base.ExecuteSQL, and the int
        /// result comes back unchanged.
        /// </summary>
        int IRepositoryBase<UserPosition>.ExecuteSQL(string querySQL, object[] param)
        {
            return base.ExecuteSQL(querySQL, param);
        }

        int IRepositoryBase<UserPosition>.ExecuteProcedue(string storeName, Dapper.DynamicParameters parameter)
        {
            return base.ExecuteProcedue(storeName, parameter);
        }

        int IRepositoryBase<UserPosition>.ExecuteProcedueList(List<Data.Models.StoreProcedueExecModel> storeProcedueList)
        {
            return base.ExecuteProcedueList(storeProcedueList);
        }
        #endregion
    }
}
