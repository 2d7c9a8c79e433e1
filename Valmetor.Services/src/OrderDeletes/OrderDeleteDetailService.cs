/*
 * Serves OrderDeleteDetail records through ServiceBase and adds no extra logic. Each list, find,
 * insert, update and delete goes to the injected repository, and Save or SaveAsync commits through
 * the unit of work.
 */
using System.Linq.Expressions;
using Valmetor.Async;
using Valmetor.Core;
using Valmetor.Core.Data;
using Valmetor.Core.Domain.Orders;
using Valmetor.Core.Html;
using Valmetor.Data;
using Valmetor.Repositories.OrderDeletes;
namespace Valmetor.Services.OrderDeletes
{
    public class OrderDeleteDetailService : ServiceBase<IOrderDeleteDetailRepository, OrderDeleteDetail>, IOrderDeleteDetailService
    {

        private readonly IOrderDeleteDetailRepository _paramRepository;


        public OrderDeleteDetailService(IOrderDeleteDetailRepository paramRepository, IUnitOfWork uOW)
            : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;

        }


    }
}
