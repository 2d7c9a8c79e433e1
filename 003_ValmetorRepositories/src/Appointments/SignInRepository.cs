using System.Collections.Generic;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;
using Valmetor.Data.Models;
using Valmetor.Core.Domain.Appointments;
using Dapper;

namespace Valmetor.Repositories.Appointments
{
    /// <summary>
    /// Repository for SignIn rows. Each member is an explicit IRepositoryBase&lt;SignIn&gt;
    /// implementation that only forwards to the base class with the same arguments.
    /// </summary>
    public class SignInRepository : RepositoryBase<SignIn>, ISignInRepository
    {
        IConnectionFactory _connectionFactory;

        /// <summary>
        /// The factory reaches the base class and is kept locally, so both use the same
        /// connections.
        /// </summary>
        public SignInRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        /// <summary>
        /// Because the implementation is explicit, callers need an interface reference to reach
        /// this lookup.
        /// </summary>
        SignIn IRepositoryBase<SignIn>.Find(int Id)
        {
            return base.Find(Id);
        }

        SignIn IRepositoryBase<SignIn>.FindByKey(string key, string value)
        {
            return base.FindByKey(key, value);
        }

        /// <summary>
        /// Page numbers and sizes go through as given. Valid ranges are set by the base class.
        /// </summary>
        IEnumerable<SignIn> IRepositoryBase<SignIn>.GetList(string where, string order, int pageCurrent, int pageSize)
        {
            return base.GetList(where, order, pageCurrent, pageSize);
        }

        IEnumerable<SignIn> IRepositoryBase<SignIn>.GetList(string where, string order, string top)
        {
            return base.GetList(where, order, top);
        }

        IEnumerable<SignIn> IRepositoryBase<SignIn>.GetList(string where, string order)
        {
            return base.GetList(where, order);
        }

        IEnumerable<SignIn> IRepositoryBase<SignIn>.GetListTSql(string querySQL)
        {
            return base.GetListTSql(querySQL);
        }

        /// <summary>
        /// The count query is forwarded verbatim. The caller must supply a statement the base class
        /// can count with.
        /// </summary>
        int IRepositoryBase<SignIn>.Counter(string querySQL)
        {
            return base.Counter(querySQL);
        }

        SignIn IRepositoryBase<SignIn>.Insert(SignIn entity)
        {
            return base.Insert(entity);
        }

        List<SignIn> IRepositoryBase<SignIn>.Inserts(List<SignIn> entities)
        {
            return base.Inserts(entities);
        }

        SignIn IRepositoryBase<SignIn>.Update(SignIn entity)
        {
            return base.Update(entity);
        }

        List<SignIn> IRepositoryBase<SignIn>.Updates(List<SignIn> entities)
        {
            return base.Updates(entities);
        }

        void IRepositoryBase<SignIn>.RemoveByID(int id)
        {
            base.RemoveByID(id);
        }

        void IRepositoryBase<SignIn>.RemoveByKey(string key, string value)
        {
            base.RemoveByKey(key, value);
        }

        void IRepositoryBase<SignIn>.RemoveBySQL(string where)
        {
            base.RemoveBySQL(where);
        }

        /// <summary>
        /// The array of parameters is passed on as is, including null.
        /// </summary>
        int IRepositoryBase<SignIn>.ExecuteSQL(string querySQL, object[] param)
        {
            return base.ExecuteSQL(querySQL, param);
        }

        int IRepositoryBase<SignIn>.ExecuteProcedue(string storeName, DynamicParameters parameter)
        {
            return base.ExecuteProcedue(storeName, parameter);
        }

        /// <summary>
        /// The batch of procedure calls is forwarded in its given order.
        /// </summary>
        int IRepositoryBase<SignIn>.ExecuteProcedueList(List<StoreProcedueExecModel> storeProcedueList)
        {
            return base.ExecuteProcedueList(storeProcedueList);
        }
    }
}
