/*
 * Declares License data access with a lookup by one string key.
 */
using Valmetor.Core.Domain.License;
using Valmetor.Data;

namespace Valmetor.Repositories.Licenses
{
    public interface ILicenseRepository : IRepositoryBase<License>
    {
        License Find(string key);
    }
}
