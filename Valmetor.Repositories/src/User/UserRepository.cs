/*
 * Stores and loads ApplicationUser records by inheriting RepositoryBase<ApplicationUser>, even
 * though the class is named UserRepository. It exposes IRepositoryBase<ApplicationUser> through
 * explicit members that each call the same-named base method with the same arguments. No member
 * adds checks, transforms or shared state besides the connection factory, so a caller using the
 * interface gets RepositoryBase results directly. The only ordering rule is that the object must
 * be constructed with its factory first.
 */
using System.Collections.Generic;
using Valmetor.Data;
using Valmetor.Core.Domain.User;
using Valmetor.Data.Infrastructure;

namespace Valmetor.Repositories.User
{
    public class UserRepository : RepositoryBase<ApplicationUser>, IUserRepository
    {
        /// <summary>
        /// Refers to the factory instance given to the constructor, which is also the one the base
        /// class gets.
        /// </summary>
        IConnectionFactory _connectionFactory;

        public UserRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
            this._connectionFactory = connectionFactory;
        }

        #region GenericRepository

        /// <summary>
        /// Because these members are explicit, only an interface-typed reference runs these
        /// wrappers. A variable typed as UserRepository resolves Find and the other members to
        /// RepositoryBase's accessible members instead, and both routes end in the same base code.
        /// </summary>
        ApplicationUser IRepositoryBase<ApplicationUser>.Find(int Id)
        {
            return base.Find(Id);
        }

        ApplicationUser IRepositoryBase<ApplicationUser>.FindByKey(string key, string value)
        {
            return base.FindByKey(key, value);
        }

        IEnumerable<ApplicationUser> IRepositoryBase<ApplicationUser>.GetList(string where, string order, int pageCurrent, int pageSize)
        {
            return base.GetList(where, order, pageCurrent, pageSize);
        }

        IEnumerable<ApplicationUser> IRepositoryBase<ApplicationUser>.GetList(string where, string order, string top)
        {
            return base.GetList(where, order, top);
        }

        IEnumerable<ApplicationUser> IRepositoryBase<ApplicationUser>.GetList(string where, string order)
        {
            return base.GetList(where, order);
        }

        IEnumerable<ApplicationUser> IRepositoryBase<ApplicationUser>.GetListTSql(string querySQL)
        {
            return base.GetListTSql(querySQL);
        }

        int IRepositoryBase<ApplicationUser>.Counter(string querySQL)
        {
            return base.Counter(querySQL);
        }

        ApplicationUser IRepositoryBase<ApplicationUser>.Insert(ApplicationUser entity)
        {
            return base.Insert(entity);
        }

        List<ApplicationUser> IRepositoryBase<ApplicationUser>.Inserts(List<ApplicationUser> entities)
        {
            return base.Inserts(entities);
        }

        ApplicationUser IRepositoryBase<ApplicationUser>.Update(ApplicationUser entity)
        {
            return base.Update(entity);
        }

        List<ApplicationUser> IRepositoryBase<ApplicationUser>.Updates(List<ApplicationUser> entities)
        {
            return base.Updates(entities);
        }

        void IRepositoryBase<ApplicationUser>.RemoveByID(int id)
        {
            base.RemoveByID(id);
        }

        /// <summary>
        /// Forwards the key and the value, two plain strings, together to base.RemoveByKey.
        /// </summary>
        void IRepositoryBase<ApplicationUser>.RemoveByKey(string key, string value)
        {
            base.RemoveByKey(key, value);
        }

        void IRepositoryBase<ApplicationUser>.RemoveBySQL(string where)
        {
            base.RemoveBySQL(where);
        }

        int IRepositoryBase<ApplicationUser>.ExecuteSQL(string querySQL, object[] param)
        {
            return base.ExecuteSQL(querySQL, param);
        }

        /// <summary>
        /// Sends storeName and the Dapper parameter object to the base in one call and returns its
        /// int result unaltered.
        /// </summary>
        int IRepositoryBase<ApplicationUser>.ExecuteProcedue(string storeName, Dapper.DynamicParameters parameter)
        {
            return base.ExecuteProcedue(storeName, parameter);
        }

        int IRepositoryBase<ApplicationUser>.ExecuteProcedueList(List<Data.Models.StoreProcedueExecModel> storeProcedueList)
        {
            return base.ExecuteProcedueList(storeProcedueList);
        }
        #endregion
    }
}
