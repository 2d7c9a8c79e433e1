using System.Collections.Generic;
using Valmetor.Core.Domain.Orders;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;
using Valmetor.Core.Data;

namespace Valmetor.Repositories.Orders
{
    public interface IRefundRepository : IRepository<Refund>
    {
    }

    /// <summary>
    /// Repository for Refund rows; all of its data access comes from RepositoryBase&lt;Refund&gt;.
    /// </summary>
    public class RefundRepository : RepositoryBase<Refund>, IRefundRepository
    {
        /// <summary>
        /// The factory is handed to the base class.
        /// </summary>
        public RefundRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {
        }

    }
}
