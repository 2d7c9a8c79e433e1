using Valmetor.Core.Data;
using Valmetor.Core.Domain.Configs;
using Valmetor.Repositories.Configs;

namespace Valmetor.Services.Configs
{
    /// <summary>
    /// Service quản lý template
    /// </summary>
    public class TemplateService : ServiceBase<ITemplateRepository, Template>, ITemplateService
    {
        #region Fields

        /// <summary>
        /// Typed handle on the template repository; all template reads and writes come from the
        /// base service.
        /// </summary>
        private readonly ITemplateRepository _paramRepository;

        #endregion

        #region Ctor

        /// <summary>
        /// Initializes a new instance of the service class.
        /// </summary>
        /// <param name="paramRepository">The repository.</param>
        /// <param name="uOW">Unit of work.</param>
        public TemplateService(ITemplateRepository paramRepository, IUnitOfWork uOW) : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;
        }

        #endregion

        #region Methods

        #endregion

    }
}
