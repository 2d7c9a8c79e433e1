/*
 * Looks up License records through the shared repository base, built over a connection factory,
 * and adds a single lookup by key.
 */
using Valmetor.Core.Domain.License;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;

namespace Valmetor.Repositories.Licenses
{
    public class LicenseRepository : RepositoryBase<License>, ILicenseRepository
    {
        IConnectionFactory _connectionFactory;

        public LicenseRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        #region ILicenseRepository Members

        public virtual License Find(string key)
        {
            // The name Key3 is passed to the base's FindByKey, and whatever that call yields,
            // found or not, is returned unchanged.
            var c = FindByKey("Key3", key);
            return c;
        }

        #endregion
    }
}
