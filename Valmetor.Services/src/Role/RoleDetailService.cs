/*
 * Serves RoleDetail records through ServiceBase and adds no behaviour of its own. Every call goes
 * to the injected repository, and commits go through Save or SaveAsync on the unit of work.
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
    public class RoleDetailService : ServiceBase<IRoleDetailRepository, RoleDetail>, IRoleDetailService
    {

        private readonly IRoleDetailRepository _paramRepository;


        public RoleDetailService(IRoleDetailRepository paramRepository, IUnitOfWork uOW)
            : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;

        }


    }
}
