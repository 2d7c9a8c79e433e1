/*
 * Gives CustomerPackage its own repository type by reusing the generic repository base, adding no
 * members of its own.
 */
using Valmetor.Core.Data;
using Valmetor.Core.Domain.Customers;
using Valmetor.Data;

namespace Valmetor.Repositories.Customers
{
    public interface ICustomerPackageRepository : IRepository<CustomerPackage>
    {
    }


    public class CustomerPackageRepository : RepositoryBase<CustomerPackage>, ICustomerPackageRepository
    {
        /// <summary>
        /// The connection factory passes straight to the base; this class keeps no state of its
        /// own.
        /// </summary>
        public CustomerPackageRepository(IConnectionFactory connectionFactory) : base(connectionFactory) { }
    }
}
