/*
 * Supplies RefundDetail data access entirely through RepositoryBase, built from an
 * IDatabaseFactory; the class keeps no state of its own.
 */
using Valmetor.Data;
using System.Data.SqlClient;
using Valmetor.Data.Infrastructure;

using Valmetor.Core.Domain.Orders;
using Valmetor.Core.Data;

namespace Valmetor.Repositories.Orders
{
    /// <summary>
    /// The contract is just IRepository&lt;RefundDetail&gt;, with no extra members.
    /// </summary>
    public interface IRefundDetailRepository : IRepository<RefundDetail>
    {
    }

    public class RefundDetailRepository : RepositoryBase<RefundDetail>, IRefundDetailRepository
    {

        public RefundDetailRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {
        }
    }
}
