/*
 * Serves PAXBathRequest records through ServiceBase and adds no behaviour of its own. The injected
 * repository handles every data call, and Save or SaveAsync commits through the shared unit of
 * work.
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
    public class PAXBathRequestService : ServiceBase<IPAXBathRequestRepository, PAXBathRequest>, IPAXBathRequestService
    {

        private readonly IPAXBathRequestRepository _paramRepository;


        public PAXBathRequestService(IPAXBathRequestRepository paramRepository, IUnitOfWork uOW)
            : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;

        }


    }
}
