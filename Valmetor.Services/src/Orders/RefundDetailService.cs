/*
 * Declares an empty IRefundDetailService that takes its contract from IService<RefundDetail>. It
 * also declares RefundDetailService, which fulfils it through ServiceBase by passing calls to the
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
    public interface IRefundDetailService : IService<RefundDetail>
    {
    }

    public class RefundDetailService : ServiceBase<IRefundDetailRepository, RefundDetail>, IRefundDetailService
    {

        private readonly IRefundDetailRepository _paramRepository;


        public RefundDetailService(IRefundDetailRepository paramRepository, IUnitOfWork uOW)
            : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;

        }


    }
}
