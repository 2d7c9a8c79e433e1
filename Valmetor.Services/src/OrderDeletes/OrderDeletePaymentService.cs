/*
 * Serves OrderDeletePayment records through ServiceBase and adds no behaviour of its own. The
 * repository handles every data call, and commits happen only through Save or SaveAsync on the
 * shared unit of work.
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
    public class OrderDeletePaymentService : ServiceBase<IOrderDeletePaymentRepository, OrderDeletePayment>, IOrderDeletePaymentService
    {

        private readonly IOrderDeletePaymentRepository _paramRepository;


        public OrderDeletePaymentService(IOrderDeletePaymentRepository paramRepository, IUnitOfWork uOW)
            : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;

        }


    }
}
