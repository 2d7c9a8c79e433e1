using System.Data.SqlClient;
using Dapper;
using Valmetor.Core.Domain.Orders;
using Valmetor.Core.Helpers;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;

namespace Valmetor.Repositories.Orders
{
    /// <summary>
    /// Refund payments are stored through the inherited generic operations; the extra using
    /// directives bring in nothing this class calls.
    /// </summary>
    public class RefundPaymentRepository : RepositoryBase<RefundPayment>, IRefundPaymentRepository
    {

        private IConnectionFactory _connectionFactory;
        public RefundPaymentRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }
    }
}
