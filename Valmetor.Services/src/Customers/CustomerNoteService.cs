using Valmetor.Core.Data;
using Valmetor.Core.Domain.Configs;
using Valmetor.Repositories.Customers;
using Valmetor.Repositories.Configs;
using Valmetor.Repositories.Categories;
using Valmetor.Core.Domain.Customers;

namespace Valmetor.Services.Customers
{
    /// <summary>
    /// Service quản lý ghi chú khách hàng
    /// </summary>
    public class CustomerNoteService : ServiceBase<ICustomerNoteRepository, CustomerNote>, ICustomerNoteService
	{
		#region Fields

		/// <summary>
		/// Typed handle on the note repository; CRUD comes from the base service.
		/// </summary>
		private readonly ICustomerNoteRepository _paramRepository;

		#endregion

		#region Ctor

        /// <summary>
        /// Initializes a new instance of the service class.
        /// </summary>
        /// <param name="paramRepository">The repository.</param>
        /// <param name="uOW">Unit of work.</param>
		 public CustomerNoteService(ICustomerNoteRepository paramRepository,IUnitOfWork uOW) : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;
         
        }

		#endregion

		#region Methods
        #endregion

    }
}
