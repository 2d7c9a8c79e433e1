/*
 * Declares an empty IReportPayrollSalaryService that takes its whole contract from
 * IService<ReportPayrollSalary>. It also declares ReportPayrollSalaryService, which fulfils it
 * through ServiceBase by passing calls to the injected repository and committing through the unit
 * of work.
 */
using System.Linq.Expressions;
using Valmetor.Core;
using Valmetor.Core.Data;

using Valmetor.Core.Domain.Reports;
using Valmetor.Data;
using Valmetor.Repositories.Reports;

namespace Valmetor.Services.Reports
{
    public interface IReportPayrollSalaryService : IService<ReportPayrollSalary>
    {
    }

    public class ReportPayrollSalaryService : ServiceBase<IReportPayrollSalaryRepository, ReportPayrollSalary>, IReportPayrollSalaryService
    {

        private readonly IReportPayrollSalaryRepository _paramRepository;


        public ReportPayrollSalaryService(IReportPayrollSalaryRepository paramRepository, IUnitOfWork uOW)
            : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;

        }


    }
}
