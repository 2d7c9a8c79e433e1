/*
 * Serves ApplicationRole records through ServiceBase and adds nothing of its own. The injected
 * repository handles data calls, and the shared unit of work commits them when Save or SaveAsync
 * runs.
 */
using System.Linq.Expressions;
using Valmetor.Async;
using Valmetor.Core;
using Valmetor.Core.Data;

using Valmetor.Core.Domain.User;
using Valmetor.Core.Html;
using Valmetor.Data;

using Valmetor.Repositories.Role;

namespace Valmetor.Services.Role
{
    public class RoleService : ServiceBase<IRoleRepository, ApplicationRole>, IRoleService
    {

        private readonly IRoleRepository _paramRepository;
        

        public RoleService(IRoleRepository paramRepository, IUnitOfWork uOW)
            : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;

        }

        
    }
}
