/*
 * Declares an empty IRefundService over IService<Refund> and a RefundService that fulfils it
 * through ServiceBase. RefundService passes each call to the repository and commits through the
 * shared unit of work.
 */
using System.Linq.Expressions;
using Valmetor.Core;
using Valmetor.Core.Data;
using Valmetor.Core.Domain.Orders;
using Valmetor.Data;
using Valmetor.Repositories.Orders;
namespace Valmetor.Services.Orders
{
    public interface IRefundService : IService<Refund>
    {
    }

    public class RefundService : ServiceBase<IRefundRepository, Refund>, IRefundService
    {

        private readonly IRefundRepository _paramRepository;


        public RefundService(IRefundRepository paramRepository, IUnitOfWork uOW)
            : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;

        }


    }
}
