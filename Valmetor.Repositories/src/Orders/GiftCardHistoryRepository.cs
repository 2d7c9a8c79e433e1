/*
 * Gives data access to GiftCardHistory records solely through inherited RepositoryBase members;
 * its connection factory goes to the base constructor and is also kept in a private field.
 */
using Valmetor.Core.Domain.Orders;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;
using Valmetor.Data.Models;
using Dapper;

namespace Valmetor.Repositories.Orders
{
    public class GiftCardHistoryRepository : RepositoryBase<GiftCardHistory>, IGiftCardHistoryRepository
    {
        private IConnectionFactory _connectionFactory;


        public GiftCardHistoryRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }
    }
}
