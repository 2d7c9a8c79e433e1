/*
 * Serves ReportSumaryReal records through ServiceBase and adds no logic of its own. Lists, lookups
 * and changes go to the injected repository, and Save or SaveAsync commits them through the shared
 * unit of work.
 */
using System.Linq.Expressions;
using Valmetor.Async;
using Valmetor.Core;
using Valmetor.Core.Data;

using Valmetor.Core.Domain.Reports;
using Valmetor.Core.Html;
using Valmetor.Data;
using Valmetor.Repositories.Reports;

namespace Valmetor.Services.Reports
{
    public class ReportSumaryRealService : ServiceBase<IReportSumaryRealRepository, ReportSumaryReal>, IReportSumaryRealService
    {

        private readonly IReportSumaryRealRepository _paramRepository;


        public ReportSumaryRealService(IReportSumaryRealRepository paramRepository, IUnitOfWork uOW)
            : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;

        }


    }
}
