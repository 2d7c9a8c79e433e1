using System.Collections.Generic;
using Valmetor.Core.Domain.Orders;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;
using Valmetor.Core.Data;

namespace Valmetor.Repositories.Orders
{
    public interface IOrderDetailRepository : IRepository<OrderDetail>
    {
    }

    /// <summary>
    /// Repository for OrderDetail rows; all of its data access comes from RepositoryBase&lt;OrderDetail&gt;.
    /// </summary>
    public class OrderDetailRepository : RepositoryBase<OrderDetail>, IOrderDetailRepository
    {
        /// <summary>
        /// The factory is handed to the base class.
        /// </summary>
        public OrderDetailRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {
        }

    }
}
