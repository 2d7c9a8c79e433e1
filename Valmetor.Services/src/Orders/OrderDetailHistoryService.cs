/*
 * Serves OrderDetailHistory records through ServiceBase and adds no logic of its own. Lists,
 * lookups, inserts, updates and deletes go to the injected repository, and Save or SaveAsync
 * commits them through the unit of work.
 */
using System.Linq.Expressions;
using Valmetor.Async;
using Valmetor.Core;
using Valmetor.Core.Data;

using Valmetor.Core.Domain.Orders;
using Valmetor.Core.Html;
using Valmetor.Data;
using Valmetor.Repositories.Orders;

namespace Valmetor.Services.Orders
{
    public class OrderDetailHistoryService : ServiceBase<IOrderDetailHistoryRepository, OrderDetailHistory>, IOrderDetailHistoryService
    {

        private readonly IOrderDetailHistoryRepository _paramRepository;


        public OrderDetailHistoryService(IOrderDetailHistoryRepository paramRepository, IUnitOfWork uOW)
            : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;

        }


    }
}
