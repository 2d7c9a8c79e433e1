/*
 * Adds to the generic AppointmentOff operations a cached copy of the full list, stored under the
 * AppointmentOff key. GetListFromCache loads all records from the repository when the cache holds
 * nothing for that key, and ClearCache removes the entry. Save is not overridden, so saved changes
 * show up in the cached list only after ClearCache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Caching;
using Valmetor.Core.Caching;
using Valmetor.Core.Domain.Appointments;
using Valmetor.Core.Data;
using Valmetor.Repositories.Appointments;

namespace Valmetor.Services.Appointments
{
    public interface IAppointmentOffService : IService<AppointmentOff>
    {
        List<AppointmentOff> GetListFromCache();
        void ClearCache();
    }

    public class AppointmentOffService : ServiceBase<IAppointmentOffRepository, AppointmentOff>, IAppointmentOffService
    {
        private readonly IAppointmentOffRepository _paramRepository;
        public AppointmentOffService(IAppointmentOffRepository paramRepository, IUnitOfWork uOW) : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;
        }

        //Phục vụ cache
        public virtual List<AppointmentOff> GetListFromCache()
        {
            var inMemoryCache = new InMemoryCache();
            // The loader matches the one in the other appointment services; only the key keeps
            // their entries apart.
            return inMemoryCache.Get(CacheKeys.GeneralCacheKey.AppointmentOff, null, Cache.NoAbsoluteExpiration, TimeSpan.FromHours(30),
                () => _paramRepository.GetList().ToList());
        }

        public virtual void ClearCache()
        {
            var inMemoryCache = new InMemoryCache();
            inMemoryCache.Clear(CacheKeys.GeneralCacheKey.AppointmentOff);
        }
    }
}
