/*
 * Handles customer records on top of ServiceBase and flags each save in the config store under
 * data_change_customer. LastID reads the highest customer Id.
 */
using Valmetor.Core.Data;
using Valmetor.Core.Domain.Configs;
using Valmetor.Core.Caching;
using Valmetor.Core.Domain.Customers;
using Valmetor.Repositories.Customers;
using System.Linq.Expressions;
using Valmetor.Repositories.Configs;
using System.Linq;

namespace Valmetor.Services.Customers
{
    /// <summary>
    /// Service quản lý khách hàng
    /// </summary>
    public class CustomerService : ServiceBase<ICustomerRepository, Customer>, ICustomerService
	{
		#region Fields

		private readonly ICustomerRepository _paramRepository;
		private readonly Repositories.Configs.IConfigRepository _configRepository;


		#endregion

		#region Ctor

        /// <summary>
        /// Initializes a new instance of the service class.
        /// </summary>
        /// <param name="paramRepository">The repository.</param>
        /// <param name="uOW">Unit of work.</param>
		 public CustomerService(ICustomerRepository paramRepository, Repositories.Configs.IConfigRepository configRepository, IUnitOfWork uOW) : base(paramRepository, uOW)
		 {
			 _paramRepository = paramRepository;
			 _configRepository = configRepository;
		 }

		#endregion

		#region Methods
		public virtual int LastID()
		{
			// Sorts by Id descending and keeps at most one row. SingleOrDefault then yields the
			// newest customer, or null when there are none, and null becomes 0.
			var item = GetList().OrderByDescending(i => i.Id).Take(1).SingleOrDefault();
			if (item != null)
			{
				return item.Id;
			}
			else
				return 0;
		}
		public override int Save()
		{
			var rs = base.Save();
			// Runs after base.Save, so the marker is set only when the save returns without
			// throwing. The base result is returned unchanged.
			_configRepository.SetChangeDB("data_change_customer", Globals.GuidCpuValue);
			return rs;
		}
		#endregion

	}
}
