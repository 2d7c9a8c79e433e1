/*
 * Declares an empty IOrderService over IService<Order> and an OrderService that adds one step to
 * ServiceBase. After each synchronous commit it writes the data_change_ticket marker with the
 * process GuidCpuValue through the config repository.
 */
using System.Linq.Expressions;
using Valmetor.Core;
using Valmetor.Core.Data;
using Valmetor.Core.Domain.Orders;
using Valmetor.Data;
using Valmetor.Repositories.Configs;
using Valmetor.Repositories.Orders;
namespace Valmetor.Services.Orders
{
    public interface IOrderService : IService<Order>
    {
    }

    public class OrderService : ServiceBase<IOrderRepository, Order>, IOrderService
    {
        private readonly IOrderRepository _paramRepository;
        private readonly IConfigRepository _configRepository;


        public OrderService(IOrderRepository paramRepository, IConfigRepository configRepository, IUnitOfWork uOW)
            : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;
            _configRepository = configRepository;
        }

        /// <summary>
        /// The marker is written only after base.Save succeeds, so a failed commit never flags a
        /// change. The returned row count is the commit's own.
        /// </summary>
        public override int Save()
        {
            var row = base.Save();

            _configRepository.SetChangeDB("data_change_ticket", Services.Globals.GuidCpuValue);

            return row;
        }


    }
}
