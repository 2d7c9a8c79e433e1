/*
 * Declares an empty IRefundPaymentService that takes its contract from IService<RefundPayment>. It
 * also declares RefundPaymentService, which fulfils it through ServiceBase by passing calls to the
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
    public interface IRefundPaymentService : IService<RefundPayment>
    {
    }

    public class RefundPaymentService : ServiceBase<IRefundPaymentRepository, RefundPayment>, IRefundPaymentService
    {

        private readonly IRefundPaymentRepository _paramRepository;


        public RefundPaymentService(IRefundPaymentRepository paramRepository, IUnitOfWork uOW)
            : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;

        }


    }
}
