/*
 * Provides UserGroup storage through RepositoryBase<UserGroup>, with every
 * IRepositoryBase<UserGroup> member written as an explicit implementation that returns the base
 * class's result for the same arguments. Data flows straight from the caller to RepositoryBase and
 * back. This class keeps only the connection factory it received and applies no rules of its own,
 * so ranges, null handling and failures all follow the base methods.
 */
using System.Collections.Generic;
using Valmetor.Data;
using Valmetor.Core.Domain.User;
using Valmetor.Data.Infrastructure;

namespace Valmetor.Repositories.User
{
    public class UserGroupRepository : RepositoryBase<UserGroup>, IUserGroupRepository
    {
        /// <summary>
        /// Set once in the constructor to the factory that RepositoryBase&lt;UserGroup&gt; also
        /// receives.
        /// </summary>
        IConnectionFactory _connectionFactory;

        public UserGroupRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
            this._connectionFactory = connectionFactory;
        }

        #region GenericRepository

        UserGroup IRepositoryBase<UserGroup>.Find(int Id)
        {
            return base.Find(Id);
        }

        UserGroup IRepositoryBase<UserGroup>.FindByKey(string key, string value)
        {
            return base.FindByKey(key, value);
        }

        /// <summary>
        /// pageCurrent and pageSize are forwarded as given, so page numbering and bounds follow
        /// base.GetList.
        /// </summary>
        IEnumerable<UserGroup> IRepositoryBase<UserGroup>.GetList(string where, string order, int pageCurrent, int pageSize)
        {
            return base.GetList(where, order, pageCurrent, pageSize);
        }

        /// <summary>
        /// This overload takes top as a string rather than an int, and the text is handed on
        /// unparsed.
        /// </summary>
        IEnumerable<UserGroup> IRepositoryBase<UserGroup>.GetList(string where, string order, string top)
        {
            return base.GetList(where, order, top);
        }

        IEnumerable<UserGroup> IRepositoryBase<UserGroup>.GetList(string where, string order)
        {
            return base.GetList(where, order);
        }

        IEnumerable<UserGroup> IRepositoryBase<UserGroup>.GetListTSql(string querySQL)
        {
            return base.GetListTSql(querySQL);
        }

        int IRepositoryBase<UserGroup>.Counter(string querySQL)
        {
            return base.Counter(querySQL);
        }

        UserGroup IRepositoryBase<UserGroup>.Insert(UserGroup entity)
        {
            return base.Insert(entity);
        }

        /// <summary>
        /// The list is passed as one object to base.Inserts, and the list that call returns is
        /// given back directly. An empty list still triggers the base call.
        /// </summary>
        List<UserGroup> IRepositoryBase<UserGroup>.Inserts(List<UserGroup> entities)
        {
            return base.Inserts(entities);
        }

        UserGroup IRepositoryBase<UserGroup>.Update(UserGroup entity)
        {
            return base.Update(entity);
        }

        List<UserGroup> IRepositoryBase<UserGroup>.Updates(List<UserGroup> entities)
        {
            return base.Updates(entities);
        }

        void IRepositoryBase<UserGroup>.RemoveByID(int id)
        {
            base.RemoveByID(id);
        }

        void IRepositoryBase<UserGroup>.RemoveByKey(string key, string value)
        {
            base.RemoveByKey(key, value);
        }

        void IRepositoryBase<UserGroup>.RemoveBySQL(string where)
        {
            base.RemoveBySQL(where);
        }

        int IRepositoryBase<UserGroup>.ExecuteSQL(string querySQL, object[] param)
        {
            return base.ExecuteSQL(querySQL, param);
        }

        int IRepositoryBase<UserGroup>.ExecuteProcedue(string storeName, Dapper.DynamicParameters parameter)
        {
            return base.ExecuteProcedue(storeName, parameter);
        }

        /// <summary>
        /// The whole list of StoreProcedueExecModel entries goes to the base in one call, and its
        /// int result is returned as is.
        /// </summary>
        int IRepositoryBase<UserGroup>.ExecuteProcedueList(List<Data.Models.StoreProcedueExecModel> storeProcedueList)
        {
            return base.ExecuteProcedueList(storeProcedueList);
        }
        #endregion
    }
}
