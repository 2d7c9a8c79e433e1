using System;
using System.Linq;
using Valmetor.Core.Domain.Customers;
using Valmetor.Core.Data;
using Valmetor.Repositories.Customers;

namespace Valmetor.Services.Customers
{
    public interface ICustomerService : IService<Customer>
    {
        int LastID();
    }

    public class CustomerService : ServiceBase<ICustomerRepository, Customer>, ICustomerService
    {
        private readonly ICustomerRepository _paramRepository;
        public CustomerService(ICustomerRepository paramRepository, IUnitOfWork uOW) : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;
        }

        /// <summary>
        /// Highest customer ID, or 0 for an empty table, where First throws. Any other exception
        /// also yields 0.
        /// </summary>
        public int LastID()
        {
            try
            {
                return GetList().OrderByDescending(o => o.ID).Select(o => o.ID).First();
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }
}
