using Valmetor.Core;
using Valmetor.Core.Caching;
using Valmetor.Core.Data;
using Valmetor.Core.Domain.Categories;
using Valmetor.Core.Domain.Configs;
using Valmetor.Core.Domain.Customers;
using Valmetor.Core.Domain.Employees;
using Valmetor.Repositories.Categories;
using Valmetor.Repositories.Customers;
using Valmetor.Repositories.Employees;
using Valmetor.Repositories.Configs;

namespace Valmetor.Services.Employees
{
    /// <summary>
    /// Service quản lý lượt
    /// </summary>
    public class TurnService : ServiceBase<ITurnRepository, Turn>, ITurnService
	{
		#region Fields

		/// <summary>
		/// Typed handle on the turn repository; the CRUD comes from the base service.
		/// </summary>
		private readonly ITurnRepository _paramRepository;

		#endregion

		#region Ctor

        /// <summary>
        /// Initializes a new instance of the service class.
        /// </summary>
        /// <param name="paramRepository">The repository.</param>
        /// <param name="uOW">Unit of work.</param>
		 public TurnService(ITurnRepository paramRepository,IUnitOfWork uOW) : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;
         
        }

		#endregion

		#region Methods
        #endregion

    }
}
