/*
 * Serves UserProfileInfo records through ServiceBase and adds nothing of its own. Calls go to the
 * injected repository, and changes are committed by Save or SaveAsync on the unit of work.
 */
using Valmetor.Async;
using Valmetor.Core;
using Valmetor.Core.Data;

using Valmetor.Core.Domain.User;
using Valmetor.Core.Html;
using Valmetor.Data;
using Valmetor.Repositories.User;

namespace Valmetor.Services.User
{
    public class UserInfoService : ServiceBase<IUserInfoRepository, UserProfileInfo>, IUserInfoService
    {

        private readonly IUserInfoRepository _paramRepository;


        public UserInfoService(IUserInfoRepository paramRepository, IUnitOfWork uOW)
            : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;

        }


    }
}
