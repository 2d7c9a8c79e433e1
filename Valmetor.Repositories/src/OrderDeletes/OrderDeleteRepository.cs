/*
 * Storage for order-delete records that adds nothing to the shared base repository behaviour built
 * from the injected database factory.
 */
using Valmetor.Core.Data;
using Valmetor.Core.Domain.Orders;
using Valmetor.Data;

namespace Valmetor.Repositories.OrderDeletes
{
    public class OrderDeleteRepository : RepositoryBase<OrderDelete>, IOrderDeleteRepository
    {
        public OrderDeleteRepository(IDatabaseFactory databaseFactory) : base(databaseFactory)
        {
        }
    }
}
