using Valmetor.Core.Domain.Employees;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;

namespace Valmetor.Repositories.Employees
{
    /// <summary>
    /// Shift assignments rely entirely on the inherited generic data access.
    /// </summary>
    public class EmployeeTurnRepository : RepositoryBase<EmployeeTurn>, IEmployeeTurnRepository
    {
        IConnectionFactory _connectionFactory;

        public EmployeeTurnRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }
     
    }
}
