/*
 * Handles card-terminal batch requests through the generic operations inherited from
 * RepositoryBase, and is built from a connection factory where the other order repositories take a
 * database factory.
 */
using Valmetor.Data;
using System.Data.SqlClient;
using Valmetor.Data.Infrastructure;

using Valmetor.Core.Domain.Orders;

namespace Valmetor.Repositories.Orders
{
    /// <summary>
    /// Stores card-terminal batch requests through the inherited generic operations.
    /// </summary>
    public class PAXBathRequestRepository : RepositoryBase<PAXBathRequest>, IPAXBathRequestRepository
    {

        private IConnectionFactory _connectionFactory;
        /// <summary>
        /// The same connection factory is passed to the base constructor and also stored in the
        /// field.
        /// </summary>
        public PAXBathRequestRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }
    }
}
