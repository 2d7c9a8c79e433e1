using Valmetor.Core.Data;
using Valmetor.Core.Domain.Configs;
using Valmetor.Repositories.Employees;
using Valmetor.Repositories.Configs;
using Valmetor.Repositories.Categories;
using Valmetor.Core.Domain.Employees;

namespace Valmetor.Services.Employees
{
    public interface IEmployeeTurnService : IService<EmployeeTurn>
    {
    }

    /// <summary>
    /// Service quản lý lượt của nhân viên
    /// </summary>
    public class EmployeeTurnService : ServiceBase<IEmployeeTurnRepository, EmployeeTurn>, IEmployeeTurnService
	{
		#region Fields

		/// <summary>
		/// Typed handle on the turn repository; the base service does all the work here.
		/// </summary>
		private readonly IEmployeeTurnRepository _paramRepository;

		#endregion

		#region Ctor

        /// <summary>
        /// Initializes a new instance of the service class.
        /// </summary>
        /// <param name="paramRepository">The repository.</param>
        /// <param name="uOW">Unit of work.</param>
		 public EmployeeTurnService(IEmployeeTurnRepository paramRepository,IUnitOfWork uOW) : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;
         
        }

		#endregion

		#region Methods
        #endregion

    }
}
