/*
 * Storage for order-delete payment records that adds nothing to the shared base repository
 * behaviour built from the injected database factory.
 */
using Valmetor.Core.Data;
using Valmetor.Core.Domain.Orders;
using Valmetor.Data;

namespace Valmetor.Repositories.OrderDeletes
{
    public class OrderDeletePaymentRepository : RepositoryBase<OrderDeletePayment>, IOrderDeletePaymentRepository
    {
        public OrderDeletePaymentRepository(IDatabaseFactory databaseFactory) : base(databaseFactory)
        {
        }
    }
}
