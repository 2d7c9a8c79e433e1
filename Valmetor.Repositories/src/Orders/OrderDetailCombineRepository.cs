/*
 * Provides data access for OrderDetailCombine entities by inheriting RepositoryBase; the
 * constructor hands its connection factory to the base.
 */
using Valmetor.Data;
using System.Data.SqlClient;
using Valmetor.Data.Infrastructure;

using Valmetor.Core.Domain.Orders;

namespace Valmetor.Repositories.Orders
{
    public class OrderDetailCombineRepository : RepositoryBase<OrderDetailCombine>, IOrderDetailCombineRepository
    {

        /// <summary>
        /// Holds the same factory instance that was given to the base constructor.
        /// </summary>
        private IConnectionFactory _connectionFactory;
        public OrderDetailCombineRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }
    }
}
