/*
 * Gives data access to ReportSumaryReal rows solely through inherited RepositoryBase members; the
 * connection factory passed to the base constructor is also stored in a private field.
 */
using Valmetor.Core.Domain.Reports;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;
using Valmetor.Data.Models;
using Dapper;

namespace Valmetor.Repositories.Reports
{
    public class ReportSumaryRealRepository : RepositoryBase<ReportSumaryReal>, IReportSumaryRealRepository
    {
        private IConnectionFactory _connectionFactory;


        public ReportSumaryRealRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }
    }
}
