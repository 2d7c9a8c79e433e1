/*
 * Gives GiftCard entities the inherited RepositoryBase operations; the injected connection factory
 * is handed to the base constructor and also kept in a field.
 */
using Dapper;
using System.Data.SqlClient;
using Valmetor.Core.Domain.Orders;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;

namespace Valmetor.Repositories.Orders
{
    /// <summary>
    /// Adds no members, so callers get only the IRepositoryBase&lt;GiftCard&gt; operations.
    /// </summary>
    public interface IGiftCardRepository : IRepositoryBase<GiftCard> { }
    public class GiftCardRepository : RepositoryBase<GiftCard>, IGiftCardRepository
    {

        private IConnectionFactory _connectionFactory;
        public GiftCardRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }
    }
}
