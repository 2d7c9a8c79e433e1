/*
 * Supplies RefundPayment data access only through inherited RepositoryBase operations; its one
 * dependency, an IDatabaseFactory, is forwarded to the base constructor and not stored here.
 */
using System.Data.SqlClient;
using Dapper;
using Valmetor.Core.Domain.Orders;
using Valmetor.Core.Helpers;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;
using Valmetor.Core.Data;

namespace Valmetor.Repositories.Orders
{
    /// <summary>
    /// No members beyond IRepository&lt;RefundPayment&gt;.
    /// </summary>
    public interface IRefundPaymentRepository : IRepository<RefundPayment>
    {
    }

    public class RefundPaymentRepository : RepositoryBase<RefundPayment>, IRefundPaymentRepository
    {

        public RefundPaymentRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {
        }
    }
}
