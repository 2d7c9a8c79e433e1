using Dapper;
using System.Data.SqlClient;
using Valmetor.Core;
using Valmetor.Data.Infrastructure;
using Valmetor.Data;
using Valmetor.Core.Domain.Employees;

namespace Valmetor.Repositories.Employees
{
    public class SalaryRepository : RepositoryBase<Salary>, ISalaryRepository
    {
        private IConnectionFactory _connectionFactory;

        public SalaryRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
            this._connectionFactory = connectionFactory;
        }
    }
}
