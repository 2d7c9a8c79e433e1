/*
 * Gives data access to CustomerNote records through RepositoryBase alone; the connection factory
 * is passed to the base class and also kept in a field.
 */
using Dapper;
using System.Data.SqlClient;
using Valmetor.Core;
using Valmetor.Data.Infrastructure;
using Valmetor.Data;
using Valmetor.Core.Domain.Customers;

namespace Valmetor.Repositories.Customers
{
    public class CustomerNoteRepository : RepositoryBase<CustomerNote>, ICustomerNoteRepository
    {
        private IConnectionFactory _connectionFactory;

        public CustomerNoteRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
            this._connectionFactory = connectionFactory;
        }
    }
}
