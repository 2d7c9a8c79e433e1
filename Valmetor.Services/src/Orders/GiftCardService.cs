/*
 * Serves GiftCard records through ServiceBase and adds nothing of its own. The injected repository
 * handles data calls, and the shared unit of work commits them when Save or SaveAsync runs.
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
    public class GiftCardService : ServiceBase<IGiftCardRepository, GiftCard>, IGiftCardService
    {

        private readonly IGiftCardRepository _paramRepository;


        public GiftCardService(IGiftCardRepository paramRepository, IUnitOfWork uOW)
            : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;

        }


    }
}
