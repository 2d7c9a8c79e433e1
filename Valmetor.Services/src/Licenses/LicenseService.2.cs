/*
 * Provides the generic License operations plus a lookup of one license by its Key.
 */
using System.Linq;
using Valmetor.Core.Domain.License;
using Valmetor.Core.Data;
using Valmetor.Repositories.Licenses;

namespace Valmetor.Services.Licenses
{
    public interface ILicenseService : IService<License>
    {
        License Find(string key);
    }

    public class LicenseService : ServiceBase<ILicenseRepository, License>, ILicenseService
    {
        private readonly ILicenseRepository _paramRepository;
        public LicenseService(ILicenseRepository paramRepository, IUnitOfWork uOW) : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;
        }

        public License Find(string key)
        {
            // Returns the first license whose Key equals key, or null when none match. No order is
            // requested, so with duplicate keys any match may be returned.
            return _paramRepository.GetList(o => o.Key == key).FirstOrDefault();
        }
    }
}
