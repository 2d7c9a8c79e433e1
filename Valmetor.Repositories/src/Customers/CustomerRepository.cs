/*
 * Declares ICustomerRepository with nothing beyond IRepository of Customer, and a
 * CustomerRepository that meets it entirely through RepositoryBase built from the database
 * factory.
 */
using Dapper;
using System.Data.SqlClient;
using Valmetor.Core;
using Valmetor.Data.Infrastructure;
using Valmetor.Data;
using Valmetor.Core.Domain.Customers;
using Valmetor.Core.Data;

namespace Valmetor.Repositories.Customers
{
    public interface ICustomerRepository : IRepository<Customer>
    {
    }

    public class CustomerRepository : RepositoryBase<Customer>, ICustomerRepository
    {

        public CustomerRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {
        }
    }
}
