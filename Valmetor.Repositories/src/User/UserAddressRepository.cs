/*
 * Supplies data access for UserAddress by subclassing RepositoryBase<UserAddress> and implementing
 * IRepositoryBase<UserAddress> explicitly. Each interface member is a one-line delegation to the
 * base method with the same name and arguments. These explicit members are the ones that run when
 * the repository is used through the interface. Nothing is shared between calls except the
 * connection factory given at construction, and no call order is needed beyond constructing the
 * object first.
 */
using System.Collections.Generic;
using Valmetor.Data;
using Valmetor.Core.Domain.User;
using Valmetor.Data.Infrastructure;

namespace Valmetor.Repositories.User
{
    public class UserAddressRepository : RepositoryBase<UserAddress>, IUserAddressRepository
    {
        IConnectionFactory _connectionFactory;

        public UserAddressRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
            this._connectionFactory = connectionFactory;
        }

        #region GenericRepository

        /// <summary>
        /// Looks up a row by integer id. The result, including the case where no row matches, is
        /// exactly what base.Find returns.
        /// </summary>
        UserAddress IRepositoryBase<UserAddress>.Find(int Id)
        {
            return base.Find(Id);
        }

        /// <summary>
        /// Passes the key and the value as two separate strings, both unchanged, to base.FindByKey.
        /// </summary>
        UserAddress IRepositoryBase<UserAddress>.FindByKey(string key, string value)
        {
            return base.FindByKey(key, value);
        }

        IEnumerable<UserAddress> IRepositoryBase<UserAddress>.GetList(string where, string order, int pageCurrent, int pageSize)
        {
            return base.GetList(where, order, pageCurrent, pageSize);
        }

        IEnumerable<UserAddress> IRepositoryBase<UserAddress>.GetList(string where, string order, string top)
        {
            return base.GetList(where, order, top);
        }

        IEnumerable<UserAddress> IRepositoryBase<UserAddress>.GetList(string where, string order)
        {
            return base.GetList(where, order);
        }

        IEnumerable<UserAddress> IRepositoryBase<UserAddress>.GetListTSql(string querySQL)
        {
            return base.GetListTSql(querySQL);
        }

        int IRepositoryBase<UserAddress>.Counter(string querySQL)
        {
            return base.Counter(querySQL);
        }

        UserAddress IRepositoryBase<UserAddress>.Insert(UserAddress entity)
        {
            return base.Insert(entity);
        }

        List<UserAddress> IRepositoryBase<UserAddress>.Inserts(List<UserAddress> entities)
        {
            return base.Inserts(entities);
        }

        UserAddress IRepositoryBase<UserAddress>.Update(UserAddress entity)
        {
            return base.Update(entity);
        }

        List<UserAddress> IRepositoryBase<UserAddress>.Updates(List<UserAddress> entities)
        {
            return base.Updates(entities);
        }

        /// <summary>
        /// These removal wrappers return void, so the caller learns of a failure only if the base
        /// call throws.
        /// </summary>
        void IRepositoryBase<UserAddress>.RemoveByID(int id)
        {
            base.RemoveByID(id);
        }

        void IRepositoryBase<UserAddress>.RemoveByKey(string key, string value)
        {
            base.RemoveByKey(key, value);
        }

        void IRepositoryBase<UserAddress>.RemoveBySQL(string where)
        {
            base.RemoveBySQL(where);
        }

        int IRepositoryBase<UserAddress>.ExecuteSQL(string querySQL, object[] param)
        {
            return base.ExecuteSQL(querySQL, param);
        }

        /// <summary>
        /// The Dapper DynamicParameters object is passed by reference. Whatever
        /// base.ExecuteProcedue stores in it, such as output parameter values, can be read by the
        /// caller from the same object afterwards.
        /// </summary>
        int IRepositoryBase<UserAddress>.ExecuteProcedue(string storeName, Dapper.DynamicParameters parameter)
        {
            return base.ExecuteProcedue(storeName, parameter);
        }

        int IRepositoryBase<UserAddress>.ExecuteProcedueList(List<Data.Models.StoreProcedueExecModel> storeProcedueList)
        {
            return base.ExecuteProcedueList(storeProcedueList);
        }
        #endregion
    }
}
