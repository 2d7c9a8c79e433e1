using Valmetor.Core.Data;
using Valmetor.Core.Domain.Configs;
using Valmetor.Repositories.Employees;
using Valmetor.Repositories.Configs;
using Valmetor.Repositories.Categories;
using Valmetor.Core.Domain.Employees;

namespace Valmetor.Services.Employees
{
    public interface ISalaryService : IService<Salary>
    {
    }

    /// <summary>
    /// Service quản lý lương
    /// </summary>
    public class SalaryService : ServiceBase<ISalaryRepository, Salary>, ISalaryService
	{
		#region Fields

		/// <summary>
		/// Typed handle on the salary repository; the base service does all the work.
		/// </summary>
		private readonly ISalaryRepository _paramRepository;

		#endregion

		#region Ctor

        /// <summary>
        /// Initializes a new instance of the service class.
        /// </summary>
        /// <param name="paramRepository">The repository.</param>
        /// <param name="uOW">Unit of work.</param>
		 public SalaryService(ISalaryRepository paramRepository,IUnitOfWork uOW) : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;
         
        }

		#endregion

		#region Methods
        #endregion

    }
}
