/*
 * Serves OrderDetailCombine records through ServiceBase and adds no behaviour of its own. Every
 * call is passed to the injected repository, and changes are committed through Save or SaveAsync
 * on the unit of work.
 */
using Valmetor.Core;
using Valmetor.Core.Configuration;
using Valmetor.Core.Data;

using Valmetor.Core.Domain.Orders;

using Valmetor.Data;
using Valmetor.Repositories.Orders;


namespace Valmetor.Services.Orders
{
    public class OrderDetailCombineService : ServiceBase<IOrderDetailCombineRepository, OrderDetailCombine>, IOrderDetailCombineService
    {

        private readonly IOrderDetailCombineRepository _paramRepository;


        public OrderDetailCombineService(IOrderDetailCombineRepository paramRepository, IUnitOfWork uOW)
            : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;

        }


    }
}
