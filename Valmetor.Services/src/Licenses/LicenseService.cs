using Valmetor.Core.Data;
using Valmetor.Core.Domain.License;
using Valmetor.Repositories.Licenses;
using Valmetor.Repositories.Categories;
using Valmetor.Core.Caching;

namespace Valmetor.Services.Licenses
{
    /// <summary>
    /// Service quản lý license
    /// </summary>
    public class LicenseService : ServiceBase<ILicenseRepository, License>, ILicenseService
    {
        #region Fields

        /// <summary>
        /// Typed handle on the licence repository for the key lookup below.
        /// </summary>
        private readonly ILicenseRepository _paramRepository;

        #endregion

        #region Ctor

        /// <summary>
        /// Initializes a new instance of the service class.
        /// </summary>
        /// <param name="paramRepository">The repository.</param>
        /// <param name="uOW">Unit of work.</param>
        public LicenseService(ILicenseRepository paramRepository,IUnitOfWork uOW) : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;
         
        }

        #endregion

        #region Methods

        /// <summary>
        /// Looks a licence up by its key through the repository.
        /// </summary>
        public virtual License Find(string key)
        {
            return _paramRepository.Find(key);
        }

        #endregion

    }
}
