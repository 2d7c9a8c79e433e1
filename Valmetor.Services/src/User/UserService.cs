/*
 * Serves ApplicationUser records through ServiceBase and adds no behaviour of its own. Every call
 * goes to the injected repository, and commits go through Save or SaveAsync on the unit of work.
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
    public class UserService : ServiceBase<IUserRepository, ApplicationUser>, IUserService
    {

        private readonly IUserRepository _paramRepository;
        

        public UserService(IUserRepository paramRepository, IUnitOfWork uOW)
            : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;

        }


    }
}
