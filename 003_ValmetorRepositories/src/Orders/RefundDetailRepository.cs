using Valmetor.Data;
using System.Data.SqlClient;
using Valmetor.Data.Infrastructure;

using Valmetor.Core.Domain.Orders;

namespace Valmetor.Repositories.Orders
{
    /// <summary>
    /// Refund details get only the shared generic operations from RepositoryBase, with nothing
    /// specific to refunds added here.
    /// </summary>
    public class RefundDetailRepository : RepositoryBase<RefundDetail>, IRefundDetailRepository
    {

        private IConnectionFactory _connectionFactory;
        public RefundDetailRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }
    }
}
