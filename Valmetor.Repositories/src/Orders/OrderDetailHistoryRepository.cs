/*
 * Gives OrderDetailHistory records the inherited RepositoryBase operations, built from an injected
 * connection factory.
 */
using Valmetor.Data;
using System.Data.SqlClient;
using Valmetor.Data.Infrastructure;

using Valmetor.Core.Domain.Orders;

namespace Valmetor.Repositories.Orders
{
    public class OrderDetailHistoryRepository : RepositoryBase<OrderDetailHistory>, IOrderDetailHistoryRepository
    {

        private IConnectionFactory _connectionFactory;
        /// <summary>
        /// The factory goes to the base constructor first and is then kept locally as well.
        /// </summary>
        public OrderDetailHistoryRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }
    }
}
