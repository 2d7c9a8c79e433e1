using System.Collections.Generic;
using Valmetor.Core.Domain.Orders;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;

namespace Valmetor.Repositories.Orders
{
    /// <summary>
    /// Explicit interface members for IRepositoryBase&lt;Refund&gt;. Each forwards its arguments to
    /// RepositoryBase&lt;Refund&gt; unchanged, so a call through IRefundRepository behaves exactly
    /// as the base does.
    /// </summary>
    public class RefundRepository : RepositoryBase<Refund>, IRefundRepository
    {
        /// <summary>
        /// The same factory is passed to the base constructor and also kept here.
        /// </summary>
        private IConnectionFactory _connectionFactory;
        public RefundRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
            this._connectionFactory = connectionFactory;
        }
        Refund IRepositoryBase<Refund>.Find(int Id)
        {
            return base.Find(Id);
        }
        Refund IRepositoryBase<Refund>.FindByKey(string key, string value)
        {
            return base.FindByKey(key, value);
        }
        /// <summary>
        /// Paging arguments go to the base as given; their valid range is defined there.
        /// </summary>
        IEnumerable<Refund> IRepositoryBase<Refund>.GetList(string where, string order, int pageCurrent, int pageSize)
        {
            return base.GetList(where, order, pageCurrent, pageSize);

        }
        IEnumerable<Refund> IRepositoryBase<Refund>.GetList(string where, string order, string top)
        {
            return base.GetList(where, order, top);
        }
        IEnumerable<Refund> IRepositoryBase<Refund>.GetList(string where, string order)
        {
            return base.GetList(where, order);
        }
        /// <summary>
        /// The query string is forwarded verbatim; this class neither builds nor checks it.
        /// </summary>
        IEnumerable<Refund> IRepositoryBase<Refund>.GetListTSql(string querySQL)
        {
            return base.GetListTSql(querySQL);
        }
        int IRepositoryBase<Refund>.Counter(string querySQL)
        {
            return base.Counter(querySQL);
        }
        Refund IRepositoryBase<Refund>.Insert(Refund entity)
        {
            return base.Insert(entity);
        }
        List<Refund> IRepositoryBase<Refund>.Inserts(List<Refund> entities)
        {
            return base.Inserts(entities);
        }
        Refund IRepositoryBase<Refund>.Update(Refund entity)
        {
            return base.Update(entity);
        }
        List<Refund> IRepositoryBase<Refund>.Updates(List<Refund> entities)
        {
            return base.Updates(entities);
        }

        /// <summary>
        /// Deletes rely only on the base; no checks are made here first.
        /// </summary>
        void IRepositoryBase<Refund>.RemoveByID(int id)
        {
            base.RemoveByID(id);
        }
        void IRepositoryBase<Refund>.RemoveByKey(string key, string value)
        {
            base.RemoveByKey(key, value);
        }
        void IRepositoryBase<Refund>.RemoveBySQL(string where)
        {
            base.RemoveBySQL(where);
        }
        int IRepositoryBase<Refund>.ExecuteSQL(string querySQL, object[] param)
        {
            return base.ExecuteSQL(querySQL, param);
        }
        /// <summary>
        /// Procedure name and parameters are forwarded without change.
        /// </summary>
        int IRepositoryBase<Refund>.ExecuteProcedue(string storeName, Dapper.DynamicParameters parameter)
        {
            return base.ExecuteProcedue(storeName, parameter);
        }
        int IRepositoryBase<Refund>.ExecuteProcedueList(List<Data.Models.StoreProcedueExecModel> storeProcedueList)
        {
            return base.ExecuteProcedueList(storeProcedueList);
        }
    }
}
