/*
 * Declares a repository contract for EmployeeTurn that adds nothing to IRepository, and implements
 * it over a database factory rather than a connection factory.
 */
using Valmetor.Core.Domain.Employees;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;
using Valmetor.Core.Data;

namespace Valmetor.Repositories.Employees
{
    public interface IEmployeeTurnRepository : IRepository<EmployeeTurn>
    {
    }

    public class EmployeeTurnRepository : RepositoryBase<EmployeeTurn>, IEmployeeTurnRepository
    {

        public EmployeeTurnRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {
        }
     
    }
}
