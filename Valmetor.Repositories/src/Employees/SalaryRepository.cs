/*
 * Declares ISalaryRepository with nothing beyond IRepository of Salary, and a SalaryRepository
 * that meets it entirely through RepositoryBase.
 */
using Dapper;
using System.Data.SqlClient;
using Valmetor.Core;
using Valmetor.Data.Infrastructure;
using Valmetor.Data;
using Valmetor.Core.Domain.Employees;
using Valmetor.Core.Data;

namespace Valmetor.Repositories.Employees
{
    public interface ISalaryRepository : IRepository<Salary>
    {
    }

    public class SalaryRepository : RepositoryBase<Salary>, ISalaryRepository
    {

        public SalaryRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {
        }
    }
}
