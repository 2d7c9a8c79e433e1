/*
 * Serves OrderDeleteDetailCombine records through ServiceBase and adds no behaviour of its own.
 * Every call goes to the injected repository, and changes are committed only when Save or
 * SaveAsync runs on the shared unit of work.
 */
using Valmetor.Core;
using Valmetor.Core.Configuration;
using Valmetor.Core.Data;

using Valmetor.Core.Domain.Orders;

using Valmetor.Data;
using Valmetor.Repositories.OrderDeletes;


namespace Valmetor.Services.OrderDeletes
{
    public class OrderDeleteDetailCombineService : ServiceBase<IOrderDeleteDetailCombineRepository, OrderDeleteDetailCombine>, IOrderDeleteDetailCombineService
    {

        private readonly IOrderDeleteDetailCombineRepository _paramRepository;


        public OrderDeleteDetailCombineService(IOrderDeleteDetailCombineRepository paramRepository, IUnitOfWork uOW)
            : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;

        }


    }
}
