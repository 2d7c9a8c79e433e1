/*
 * Serves Site records through ServiceBase and adds no logic of its own. The injected repository
 * handles every call, and changes are committed through Save or SaveAsync on the unit of work.
 */
using System.Linq.Expressions;
using Valmetor.Async;
using Valmetor.Core;
using Valmetor.Core.Data;

using Valmetor.Core.Domain.Sites;
using Valmetor.Core.Html;
using Valmetor.Data;
using Valmetor.Repositories.Sites;

namespace Valmetor.Services.Sites
{
    public class SiteService : ServiceBase<ISiteRepository, Site>, ISiteService
    {

        private readonly ISiteRepository _paramRepository;


        public SiteService(ISiteRepository paramRepository, IUnitOfWork uOW)
            : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;

        }


    }
}
