/*
 * Storage for order-delete detail history records, with all data access coming from the shared
 * base repository built on the given database factory.
 */
using Valmetor.Core.Data;
using Valmetor.Core.Domain.Orders;
using Valmetor.Data;

namespace Valmetor.Repositories.OrderDeletes
{
    public class OrderDeleteDetailHistoryRepository : RepositoryBase<OrderDeleteDetailHistory>, IOrderDeleteDetailHistoryRepository
    {
        public OrderDeleteDetailHistoryRepository(IDatabaseFactory databaseFactory) : base(databaseFactory)
        {
        }
    }
}
