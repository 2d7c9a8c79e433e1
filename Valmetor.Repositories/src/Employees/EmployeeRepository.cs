/*
 * Declares IEmployeeRepository with nothing beyond IRepository of Employee, and an
 * EmployeeRepository that meets it entirely through RepositoryBase, which it builds from the
 * database factory.
 */
using Dapper;
using System.Data.SqlClient;
using Valmetor.Core;
using Valmetor.Data.Infrastructure;
using Valmetor.Data;
using Valmetor.Core.Domain.Employees;
using Valmetor.Core.Domain.Customers;
using Valmetor.Core.Data;

namespace Valmetor.Repositories.Employees
{
    public interface IEmployeeRepository : IRepository<Employee>
    {
    }

    public class EmployeeRepository : RepositoryBase<Employee>, IEmployeeRepository
    {

        public EmployeeRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {
        }

    }
}
