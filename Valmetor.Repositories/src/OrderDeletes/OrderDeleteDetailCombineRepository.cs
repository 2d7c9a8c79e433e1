/*
 * Storage for combined order-delete detail records, with all data access coming from the shared
 * base repository built on the given database factory.
 */
using Valmetor.Core.Data;
using Valmetor.Core.Domain.Orders;
using Valmetor.Data;

namespace Valmetor.Repositories.OrderDeletes
{
    public class OrderDeleteDetailCombineRepository : RepositoryBase<OrderDeleteDetailCombine>, IOrderDeleteDetailCombineRepository
    {
        public OrderDeleteDetailCombineRepository(IDatabaseFactory databaseFactory) : base(databaseFactory)
        {
        }
    }
}
