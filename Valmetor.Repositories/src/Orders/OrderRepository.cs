using System.Collections.Generic;
using Valmetor.Core.Domain.Orders;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;
using Valmetor.Core.Data;

namespace Valmetor.Repositories.Orders
{
    public interface IOrderRepository : IRepository<Order>
    {
    }

    /// <summary>
    /// Repository for Order rows; all of its data access comes from RepositoryBase&lt;Order&gt;.
    /// </summary>
    public class OrderRepository : RepositoryBase<Order>, IOrderRepository
    {
        /// <summary>
        /// The factory is handed to the base class.
        /// </summary>
        public OrderRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {
        }

    }
}
