/*
 * Serves GiftCardHistory records through ServiceBase and adds no logic of its own. Calls go to the
 * injected repository, and commits go through Save or SaveAsync on the shared unit of work.
 */
using Valmetor.Core;
using Valmetor.Core.Configuration;
using Valmetor.Core.Data;

using Valmetor.Core.Domain.Orders;

using Valmetor.Data;
using Valmetor.Repositories.Orders;


namespace Valmetor.Services.Orders
{
    public class GiftCardHistoryService : ServiceBase<IGiftCardHistoryRepository, GiftCardHistory>, IGiftCardHistoryService
    {

        private readonly IGiftCardHistoryRepository _paramRepository;


        public GiftCardHistoryService(IGiftCardHistoryRepository paramRepository, IUnitOfWork uOW)
            : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;

        }


    }
}
