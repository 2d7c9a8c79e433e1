using Valmetor.Core.Domain.Reports;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;
using Valmetor.Data.Models;
using Dapper;

namespace Valmetor.Repositories.Reports
{
    /// <summary>
    /// Repository for ReportPayrollSalary rows. It defines no queries itself, so all data access
    /// comes from RepositoryBase&lt;ReportPayrollSalary&gt;.
    /// </summary>
    public class ReportPayrollSalaryRepository : RepositoryBase<ReportPayrollSalary>, IReportPayrollSalaryRepository
    {
        private IConnectionFactory _connectionFactory;


        public ReportPayrollSalaryRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }
    }
}
