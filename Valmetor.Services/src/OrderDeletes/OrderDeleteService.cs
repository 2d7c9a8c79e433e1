/*
 * Serves OrderDelete records through ServiceBase. It also takes a config repository so that each
 * synchronous Save can write the data_change_ticket marker, which CheckExistChange later matches.
 */
using System.Linq.Expressions;
using Valmetor.Async;
using Valmetor.Core;
using Valmetor.Core.Configuration;
using Valmetor.Core.Data;
using Valmetor.Core.Domain.Orders;
using Valmetor.Core.Html;
using Valmetor.Data;
using Valmetor.Repositories.Configs;
using Valmetor.Repositories.OrderDeletes;
namespace Valmetor.Services.OrderDeletes
{
    public class OrderDeleteService : ServiceBase<IOrderDeleteRepository, OrderDelete>, IOrderDeleteService
    {
        private readonly IOrderDeleteRepository _paramRepository;
        private readonly IConfigRepository _configRepository;


        public OrderDeleteService(IOrderDeleteRepository paramRepository, IConfigRepository configRepository, IUnitOfWork uOW)
            : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;
            _configRepository = configRepository;
        }
        /// <summary>
        /// Commits first and writes the marker only after that. A commit that throws therefore
        /// leaves the marker untouched, and the count returned is the one from the commit.
        /// </summary>
        public override int Save()
        {
            var row = base.Save();

            _configRepository.SetChangeDB("data_change_ticket", Services.Globals.GuidCpuValue);

            return row;
        }

    }
}
