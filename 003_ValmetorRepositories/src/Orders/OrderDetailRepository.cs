using System.Collections.Generic;
using Valmetor.Core.Domain.Orders;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;

namespace Valmetor.Repositories.Orders
{
    /// <summary>
    /// Every IRepositoryBase&lt;OrderDetail&gt; member is implemented explicitly and forwards
    /// unchanged to RepositoryBase&lt;OrderDetail&gt;. Callers going through IOrderDetailRepository
    /// therefore get exactly the base behaviour, and any override belongs in these bodies.
    /// </summary>
    public class OrderDetailRepository : RepositoryBase<OrderDetail>, IOrderDetailRepository
    {
        /// <summary>
        /// Kept here as well as handed to the base constructor, so this class holds the same
        /// factory instance the base uses.
        /// </summary>
        private IConnectionFactory _connectionFactory;
        public OrderDetailRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
            this._connectionFactory = connectionFactory;
        }
        OrderDetail IRepositoryBase<OrderDetail>.Find(int Id)
        {
            return base.Find(Id);
        }
        OrderDetail IRepositoryBase<OrderDetail>.FindByKey(string key, string value)
        {
            return base.FindByKey(key, value);
        }
        /// <summary>
        /// pageCurrent and pageSize are passed through untouched, so their range and meaning are
        /// set by the base GetList.
        /// </summary>
        IEnumerable<OrderDetail> IRepositoryBase<OrderDetail>.GetList(string where, string order, int pageCurrent, int pageSize)
        {
            return base.GetList(where, order, pageCurrent, pageSize);

        }
        IEnumerable<OrderDetail> IRepositoryBase<OrderDetail>.GetList(string where, string order, string top)
        {
            return base.GetList(where, order, top);
        }
        IEnumerable<OrderDetail> IRepositoryBase<OrderDetail>.GetList(string where, string order)
        {
            return base.GetList(where, order);
        }
        /// <summary>
        /// The SQL text reaches the base as given; nothing here escapes or checks it.
        /// </summary>
        IEnumerable<OrderDetail> IRepositoryBase<OrderDetail>.GetListTSql(string querySQL)
        {
            return base.GetListTSql(querySQL);
        }
        int IRepositoryBase<OrderDetail>.Counter(string querySQL)
        {
            return base.Counter(querySQL);
        }
        OrderDetail IRepositoryBase<OrderDetail>.Insert(OrderDetail entity)
        {
            return base.Insert(entity);
        }
        List<OrderDetail> IRepositoryBase<OrderDetail>.Inserts(List<OrderDetail> entities)
        {
            return base.Inserts(entities);
        }
        OrderDetail IRepositoryBase<OrderDetail>.Update(OrderDetail entity)
        {
            return base.Update(entity);
        }
        List<OrderDetail> IRepositoryBase<OrderDetail>.Updates(List<OrderDetail> entities)
        {
            return base.Updates(entities);
        }

        /// <summary>
        /// Removal by id, key or where-clause is decided entirely in the base; this class adds no
        /// checks before deleting.
        /// </summary>
        void IRepositoryBase<OrderDetail>.RemoveByID(int id)
        {
            base.RemoveByID(id);
        }
        void IRepositoryBase<OrderDetail>.RemoveByKey(string key, string value)
        {
            base.RemoveByKey(key, value);
        }
        void IRepositoryBase<OrderDetail>.RemoveBySQL(string where)
        {
            base.RemoveBySQL(where);
        }
        int IRepositoryBase<OrderDetail>.ExecuteSQL(string querySQL, object[] param)
        {
            return base.ExecuteSQL(querySQL, param);
        }
        int IRepositoryBase<OrderDetail>.ExecuteProcedue(string storeName, Dapper.DynamicParameters parameter)
        {
            return base.ExecuteProcedue(storeName, parameter);
        }
        int IRepositoryBase<OrderDetail>.ExecuteProcedueList(List<Data.Models.StoreProcedueExecModel> storeProcedueList)
        {
            return base.ExecuteProcedueList(storeProcedueList);
        }
    }
}
