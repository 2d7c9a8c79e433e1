/*
 * Declares an empty IOrderPaymentService that takes its contract from IService<OrderPayment>. It
 * also declares OrderPaymentService, which fulfils it through ServiceBase by passing calls to the
 * repository and committing through the unit of work.
 */
using System.Linq.Expressions;
using Valmetor.Core;
using Valmetor.Core.Data;
using Valmetor.Core.Domain.Orders;
using Valmetor.Data;
using Valmetor.Repositories.Orders;
namespace Valmetor.Services.Orders
{
    public interface IOrderPaymentService : IService<OrderPayment>
    {
    }

    public class OrderPaymentService : ServiceBase<IOrderPaymentRepository, OrderPayment>, IOrderPaymentService
    {

        private readonly IOrderPaymentRepository _paramRepository;


        public OrderPaymentService(IOrderPaymentRepository paramRepository, IUnitOfWork uOW)
            : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;

        }


    }
}
