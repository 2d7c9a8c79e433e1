/*
 * Gives OrderPayment entities the inherited RepositoryBase operations; unlike the
 * connection-factory repositories above, it takes an IDatabaseFactory and passes it straight to
 * the base.
 */
using Dapper;
using System.Data.SqlClient;
using Valmetor.Core.Domain.Orders;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;
using Valmetor.Core.Data;

namespace Valmetor.Repositories.Orders
{
    /// <summary>
    /// Adds nothing beyond IRepository&lt;OrderPayment&gt;.
    /// </summary>
    public interface IOrderPaymentRepository : IRepository<OrderPayment>
    {
    }

    public class OrderPaymentRepository : RepositoryBase<OrderPayment>, IOrderPaymentRepository
    {

        public OrderPaymentRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {
        }
    }
}
