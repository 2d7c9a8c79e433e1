/*
 * Serves UserAddress records through ServiceBase and adds no logic of its own. Data calls go to
 * the injected repository, and Save or SaveAsync commits them through the shared unit of work.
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
    public class UserAddressService : ServiceBase<IUserAddressRepository, UserAddress>, IUserAddressService
    {

        private readonly IUserAddressRepository _paramRepository;


        public UserAddressService(IUserAddressRepository paramRepository, IUnitOfWork uOW)
            : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;

        }


    }
}
