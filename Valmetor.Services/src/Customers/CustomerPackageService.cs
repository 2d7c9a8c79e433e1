/*
 * Builds the customer package service on the generic ServiceBase, handing it the repository and
 * unit of work.
 */
using Valmetor.Core.Data;
using Valmetor.Core.Domain.Customers;
using Valmetor.Repositories.Customers;

namespace Valmetor.Services.Customers
{
    public class CustomerPackageService : ServiceBase<ICustomerPackageRepository,CustomerPackage>, ICustomerPackageService
    {
        private readonly ICustomerPackageRepository _paramRepository;

        public CustomerPackageService(ICustomerPackageRepository paramRepository, IUnitOfWork uOW)
            : base(paramRepository, uOW)
        {
            // The same repository instance also goes to the base constructor.
            _paramRepository = paramRepository;
        }
    }
}
