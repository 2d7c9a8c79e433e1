using Dapper;
using System.Data.SqlClient;
using Valmetor.Core.Domain.Orders;
using Valmetor.Core.Model;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;

namespace Valmetor.Repositories.Orders
{
    /// <summary>
    /// Order payments rely entirely on the generic operations in RepositoryBase; no
    /// payment-specific query is defined here.
    /// </summary>
    public class OrderPaymentRepository : RepositoryBase<OrderPayment>, IOrderPaymentRepository
    {

        private IConnectionFactory _connectionFactory;
        public OrderPaymentRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }
    }
}
