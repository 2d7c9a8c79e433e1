using Valmetor.Core.Data;
using Valmetor.Core.Domain.Configs;
using Valmetor.Repositories.Customers;
using Valmetor.Repositories.Configs;
using Valmetor.Repositories.Categories;
using Valmetor.Core.Domain.Customers;

namespace Valmetor.Services.Customers
{
    /// <summary>
    /// Service quản lý giảm giá khách hàng
    /// </summary>
    public class CustomerDiscountService : ServiceBase<ICustomerDiscountRepository, CustomerDiscount>, ICustomerDiscountService
	{
		#region Fields

		/// <summary>
		/// Typed handle on the discount repository; only base service operations are used.
		/// </summary>
		private readonly ICustomerDiscountRepository _paramRepository;

		#endregion

		#region Ctor

        /// <summary>
        /// Initializes a new instance of the service class.
        /// </summary>
        /// <param name="paramRepository">The repository.</param>
        /// <param name="uOW">Unit of work.</param>
		 public CustomerDiscountService(ICustomerDiscountRepository paramRepository,IUnitOfWork uOW) : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;
         
        }

		#endregion

		#region Methods
        #endregion

    }
}
