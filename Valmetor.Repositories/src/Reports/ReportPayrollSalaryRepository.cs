/*
 * Declares a ReportPayrollSalary repository contract that adds nothing to IRepository and fulfils
 * it through RepositoryBase, built from a database factory passed straight to the base.
 */
using Valmetor.Core.Domain.Reports;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;
using Valmetor.Data.Models;
using Dapper;
using Valmetor.Core.Data;

namespace Valmetor.Repositories.Reports
{
    public interface IReportPayrollSalaryRepository : IRepository<ReportPayrollSalary>
    {
    }

    public class ReportPayrollSalaryRepository : RepositoryBase<ReportPayrollSalary>, IReportPayrollSalaryRepository
    {

        public ReportPayrollSalaryRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {
        }
    }
}
