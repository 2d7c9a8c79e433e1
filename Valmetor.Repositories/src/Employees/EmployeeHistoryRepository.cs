/*
 * Gives access to EmployeeHistory records through the shared repository base, built over a
 * connection factory that this class also keeps in its own field.
 */
using Valmetor.Core.Domain.Employees;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;

namespace Valmetor.Repositories.Employees
{
    public class EmployeeHistoryRepository : RepositoryBase<EmployeeHistory>, IEmployeeHistoryRepository
    {
        IConnectionFactory _connectionFactory;

        public EmployeeHistoryRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }
     
    }
}
