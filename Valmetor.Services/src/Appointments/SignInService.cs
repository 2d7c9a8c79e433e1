/*
 * Serves SignIn records with a cached full list and a change marker. GetListFromCache returns the
 * list stored under the SignIn key, loading all records from the repository when none is stored,
 * and ClearCache removes it. The Save override writes data_change_signin with Globals.GuidCpuValue
 * after each synchronous save, which covers the base Insert, Update and Delete. It leaves the
 * cached list in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Caching;
using Valmetor.Core.Caching;
using Valmetor.Core.Domain.Appointments;
using Valmetor.Core.Data;
using Valmetor.Repositories.Appointments;
using Valmetor.Repositories.Categories;
using Valmetor.Repositories.Configs;

namespace Valmetor.Services.Appointments
{
    public interface ISignInService : IService<SignIn>
    {
        List<SignIn> GetListFromCache();
        void ClearCache();
    }
    
    public class SignInService : ServiceBase<ISignInRepository, SignIn>, ISignInService
    {
        private readonly ISignInRepository _paramRepository;
        private readonly IConfigRepository _configRepository;
        public SignInService(ISignInRepository paramRepository, IConfigRepository configRepository, IUnitOfWork uOW) : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;
            _configRepository = configRepository;
        }

        //Phục vụ cache
        public virtual List<SignIn> GetListFromCache()
        {
            var inMemoryCache = new InMemoryCache();
            // ToList makes the cached value a filled list of every SignIn record; no filter is
            // applied.
            return inMemoryCache.Get(CacheKeys.GeneralCacheKey.SignIn, null, Cache.NoAbsoluteExpiration, TimeSpan.FromHours(30),
                () => _paramRepository.GetList().ToList());
        }

        public virtual void ClearCache()
        {
            var inMemoryCache = new InMemoryCache();
            inMemoryCache.Clear(CacheKeys.GeneralCacheKey.SignIn);
        }

        /// <summary>
        /// base.Save runs first, and the marker is written only if it returns without throwing.
        /// </summary>
        public override int Save()
        {
            int result = base.Save();
            _configRepository.SetChangeDB("data_change_signin", Globals.GuidCpuValue);
            return result;
        }
    }

}
