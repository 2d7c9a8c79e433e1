/*
 * Storage for order-delete detail records that adds nothing to the shared base repository
 * behaviour built from the injected database factory.
 */
using Valmetor.Core.Data;
using Valmetor.Core.Domain.Orders;
using Valmetor.Data;

namespace Valmetor.Repositories.OrderDeletes
{
    public class OrderDeleteDetailRepository : RepositoryBase<OrderDeleteDetail>, IOrderDeleteDetailRepository
    {
        public OrderDeleteDetailRepository(IDatabaseFactory databaseFactory) : base(databaseFactory)
        {
        }
    }
}
