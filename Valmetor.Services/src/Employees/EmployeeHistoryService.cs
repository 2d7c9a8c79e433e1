using Valmetor.Core.Data;
using Valmetor.Core.Domain.Configs;
using Valmetor.Repositories.Employees;
using Valmetor.Repositories.Configs;
using Valmetor.Repositories.Categories;
using Valmetor.Core.Domain.Employees;

namespace Valmetor.Services.Employees
{
    /// <summary>
    /// Service quản lý lịch sử nhân viên
    /// </summary>
    public class EmployeeHistoryService : ServiceBase<IEmployeeHistoryRepository, EmployeeHistory>, IEmployeeHistoryService
	{
		#region Fields

		/// <summary>
		/// Typed handle on the history repository; only the base service operations are exposed.
		/// </summary>
		private readonly IEmployeeHistoryRepository _paramRepository;

		#endregion

		#region Ctor

        /// <summary>
        /// Initializes a new instance of the service class.
        /// </summary>
        /// <param name="paramRepository">The repository.</param>
        /// <param name="uOW">Unit of work.</param>
		 public EmployeeHistoryService(IEmployeeHistoryRepository paramRepository,IUnitOfWork uOW) : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;
         
        }

		#endregion

		#region Methods
        #endregion

    }
}
