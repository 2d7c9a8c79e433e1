/*
 * Gives data access to CustomerDiscount records through RepositoryBase alone; the connection
 * factory is passed to the base class and also kept in a field of its own.
 */
using Dapper;
using System.Data.SqlClient;
using Valmetor.Core;
using Valmetor.Data.Infrastructure;
using Valmetor.Data;
using Valmetor.Core.Domain.Customers;

namespace Valmetor.Repositories.Customers
{
    public class CustomerDiscountRepository : RepositoryBase<CustomerDiscount>, ICustomerDiscountRepository
    {
        private IConnectionFactory _connectionFactory;

        public CustomerDiscountRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
            this._connectionFactory = connectionFactory;
        }

    }
}
