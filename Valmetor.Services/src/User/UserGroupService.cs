/*
 * Serves UserGroup records through ServiceBase and adds no behaviour of its own. The injected
 * repository handles each call, and commits go through Save or SaveAsync on the unit of work.
 */
using System.Linq.Expressions;
using Valmetor.Async;
using Valmetor.Core;
using Valmetor.Core.Data;

using Valmetor.Core.Domain.User;
using Valmetor.Core.Html;
using Valmetor.Data;
using Valmetor.Repositories.User;

namespace Valmetor.Services.User
{
    public class UserGroupService : ServiceBase<IUserGroupRepository, UserGroup>, IUserGroupService
    {

        private readonly IUserGroupRepository _paramRepository;


        public UserGroupService(IUserGroupRepository paramRepository, IUnitOfWork uOW)
            : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;

        }


    }
}
