/*
 * Carries out storage operations for UserProfileInfo records by deriving from
 * RepositoryBase<UserProfileInfo>, even though the class is named for user info. Each explicitly
 * implemented IRepositoryBase<UserProfileInfo> member passes its arguments unchanged to the base
 * member with the same name and returns its result. Code that reaches the class through the
 * interface therefore gets RepositoryBase behaviour with nothing added.
 */
using System.Collections.Generic;
using Valmetor.Data;
using Valmetor.Core.Domain.User;
using Valmetor.Data.Infrastructure;

namespace Valmetor.Repositories.User
{
    /// <summary>
    /// The entity type is UserProfileInfo, so every method here reads and writes that type.
    /// </summary>
    public class UserInfoRepository : RepositoryBase<UserProfileInfo>, IUserInfoRepository
    {
        IConnectionFactory _connectionFactory;

        /// <summary>
        /// The base(...) call with the factory runs before the constructor body, so RepositoryBase
        /// is fully set up before the field below is assigned.
        /// </summary>
        public UserInfoRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
            this._connectionFactory = connectionFactory;
        }

        #region GenericRepository

        UserProfileInfo IRepositoryBase<UserProfileInfo>.Find(int Id)
        {
            return base.Find(Id);
        }

        UserProfileInfo IRepositoryBase<UserProfileInfo>.FindByKey(string key, string value)
        {
            return base.FindByKey(key, value);
        }

        IEnumerable<UserProfileInfo> IRepositoryBase<UserProfileInfo>.GetList(string where, string order, int pageCurrent, int pageSize)
        {
            return base.GetList(where, order, pageCurrent, pageSize);
        }

        IEnumerable<UserProfileInfo> IRepositoryBase<UserProfileInfo>.GetList(string where, string order, string top)
        {
            return base.GetList(where, order, top);
        }

        IEnumerable<UserProfileInfo> IRepositoryBase<UserProfileInfo>.GetList(string where, string order)
        {
            return base.GetList(where, order);
        }

        /// <summary>
        /// The SQL string goes to base.GetListTSql as is, with no separate parameters. The rows
        /// come back typed as UserProfileInfo.
        /// </summary>
        IEnumerable<UserProfileInfo> IRepositoryBase<UserProfileInfo>.GetListTSql(string querySQL)
        {
            return base.GetListTSql(querySQL);
        }

        /// <summary>
        /// Counter forwards its SQL string and returns the int that the base computes from it.
        /// </summary>
        int IRepositoryBase<UserProfileInfo>.Counter(string querySQL)
        {
            return base.Counter(querySQL);
        }

        UserProfileInfo IRepositoryBase<UserProfileInfo>.Insert(UserProfileInfo entity)
        {
            return base.Insert(entity);
        }

        List<UserProfileInfo> IRepositoryBase<UserProfileInfo>.Inserts(List<UserProfileInfo> entities)
        {
            return base.Inserts(entities);
        }

        UserProfileInfo IRepositoryBase<UserProfileInfo>.Update(UserProfileInfo entity)
        {
            return base.Update(entity);
        }

        List<UserProfileInfo> IRepositoryBase<UserProfileInfo>.Updates(List<UserProfileInfo> entities)
        {
            return base.Updates(entities);
        }

        void IRepositoryBase<UserProfileInfo>.RemoveByID(int id)
        {
            base.RemoveByID(id);
        }

        void IRepositoryBase<UserProfileInfo>.RemoveByKey(string key, string value)
        {
            base.RemoveByKey(key, value);
        }

        /// <summary>
        /// Unlike RemoveByID and RemoveByKey, this removal takes a single where string. The string
        /// is passed on with no check for null or emptiness.
        /// </summary>
        void IRepositoryBase<UserProfileInfo>.RemoveBySQL(string where)
        {
            base.RemoveBySQL(where);
        }

        int IRepositoryBase<UserProfileInfo>.ExecuteSQL(string querySQL, object[] param)
        {
            return base.ExecuteSQL(querySQL, param);
        }

        int IRepositoryBase<UserProfileInfo>.ExecuteProcedue(string storeName, Dapper.DynamicParameters parameter)
        {
            return base.ExecuteProcedue(storeName, parameter);
        }

        int IRepositoryBase<UserProfileInfo>.ExecuteProcedueList(List<Data.Models.StoreProcedueExecModel> storeProcedueList)
        {
            return base.ExecuteProcedueList(storeProcedueList);
        }
        #endregion
    }
}
