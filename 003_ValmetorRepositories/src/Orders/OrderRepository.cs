using System.Collections.Generic;
using Valmetor.Core.Domain.Orders;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;

namespace Valmetor.Repositories.Orders
{
    /// <summary>
    /// Explicit IRepositoryBase&lt;Order&gt; members that all forward to
    /// RepositoryBase&lt;Order&gt;. No order-specific rule is applied at this layer; add one to
    /// these bodies if it is needed.
    /// </summary>
    public class OrderRepository : RepositoryBase<Order>, IOrderRepository
    {
        /// <summary>
        /// The same factory instance is also given to the base constructor.
        /// </summary>
        private IConnectionFactory _connectionFactory;
        public OrderRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
            this._connectionFactory = connectionFactory;
        }
        Order IRepositoryBase<Order>.Find(int Id)
        {
            return base.Find(Id);
        }
        Order IRepositoryBase<Order>.FindByKey(string key, string value)
        {
            return base.FindByKey(key, value);
        }
        /// <summary>
        /// pageCurrent and pageSize are passed untouched; the base decides their range.
        /// </summary>
        IEnumerable<Order> IRepositoryBase<Order>.GetList(string where, string order, int pageCurrent, int pageSize)
        {
            return base.GetList(where, order, pageCurrent, pageSize);

        }
        IEnumerable<Order> IRepositoryBase<Order>.GetList(string where, string order, string top)
        {
            return base.GetList(where, order, top);
        }
        IEnumerable<Order> IRepositoryBase<Order>.GetList(string where, string order)
        {
            return base.GetList(where, order);
        }
        /// <summary>
        /// The SQL text is forwarded as is; callers own its content.
        /// </summary>
        IEnumerable<Order> IRepositoryBase<Order>.GetListTSql(string querySQL)
        {
            return base.GetListTSql(querySQL);
        }
        int IRepositoryBase<Order>.Counter(string querySQL)
        {
            return base.Counter(querySQL);
        }
        Order IRepositoryBase<Order>.Insert(Order entity)
        {
            return base.Insert(entity);
        }
        List<Order> IRepositoryBase<Order>.Inserts(List<Order> entities)
        {
            return base.Inserts(entities);
        }
        Order IRepositoryBase<Order>.Update(Order entity)
        {
            return base.Update(entity);
        }
        List<Order> IRepositoryBase<Order>.Updates(List<Order> entities)
        {
            return base.Updates(entities);
        }

        /// <summary>
        /// Removal is delegated without any check here.
        /// </summary>
        void IRepositoryBase<Order>.RemoveByID(int id)
        {
            base.RemoveByID(id);
        }
        void IRepositoryBase<Order>.RemoveByKey(string key, string value)
        {
            base.RemoveByKey(key, value);
        }
        void IRepositoryBase<Order>.RemoveBySQL(string where)
        {
            base.RemoveBySQL(where);
        }
        int IRepositoryBase<Order>.ExecuteSQL(string querySQL, object[] param)
        {
            return base.ExecuteSQL(querySQL, param);
        }
        int IRepositoryBase<Order>.ExecuteProcedue(string storeName, Dapper.DynamicParameters parameter)
        {
            return base.ExecuteProcedue(storeName, parameter);
        }
        /// <summary>
        /// The list of procedures is handed to the base as one call; how it runs them is up to the
        /// base.
        /// </summary>
        int IRepositoryBase<Order>.ExecuteProcedueList(List<Data.Models.StoreProcedueExecModel> storeProcedueList)
        {
            return base.ExecuteProcedueList(storeProcedueList);
        }
    }
}
