/*
 * Serves OrderDeleteDetailHistory records through ServiceBase and adds no logic of its own.
 * Queries and changes go to the injected repository, and Save or SaveAsync commits them through
 * the shared unit of work.
 */
using Valmetor.Core;
using Valmetor.Core.Configuration;
using Valmetor.Core.Data;

using Valmetor.Core.Domain.Orders;

using Valmetor.Data;
using Valmetor.Repositories.OrderDeletes;


namespace Valmetor.Services.OrderDeletes
{
    public class OrderDeleteDetailHistoryService : ServiceBase<IOrderDeleteDetailHistoryRepository, OrderDeleteDetailHistory>, IOrderDeleteDetailHistoryService
    {

        private readonly IOrderDeleteDetailHistoryRepository _paramRepository;


        public OrderDeleteDetailHistoryService(IOrderDeleteDetailHistoryRepository paramRepository, IUnitOfWork uOW)
            : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;

        }


    }
}
