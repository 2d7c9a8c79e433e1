/*
 * Declares an empty IOrderDetailService whose whole contract comes from IService<OrderDetail>. It
 * also declares the OrderDetailService that fulfils it through ServiceBase, passing calls to the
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
    public interface IOrderDetailService : IService<OrderDetail>
    {
    }

    public class OrderDetailService : ServiceBase<IOrderDetailRepository, OrderDetail>, IOrderDetailService
    {

        private readonly IOrderDetailRepository _paramRepository;


        public OrderDetailService(IOrderDetailRepository paramRepository, IUnitOfWork uOW)
            : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;

        }


    }
}
