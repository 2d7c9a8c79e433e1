/*
 * Adds to the generic AppointmentHistory operations a cached copy of the full list.
 * GetListFromCache asks the in-memory cache for the AppointmentHistory key and, when nothing is
 * stored, loads every record from the repository; ClearCache drops that entry so the next read
 * reloads. Save is not overridden, so writes through this service leave the cached list as it was
 * until ClearCache is called.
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
    public interface IAppointmentHistoryService : IService<AppointmentHistory>
    {
        List<AppointmentHistory> GetListFromCache();
        void ClearCache();
    }

    public class AppointmentHistoryService : ServiceBase<IAppointmentHistoryRepository, AppointmentHistory>, IAppointmentHistoryService
    {
        private readonly IAppointmentHistoryRepository _paramRepository;
        public AppointmentHistoryService(IAppointmentHistoryRepository paramRepository, IUnitOfWork uOW) : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;
        }

        //Phục vụ cache
        public virtual List<AppointmentHistory> GetListFromCache()
        {
            var inMemoryCache = new InMemoryCache();
            // ToList in the loader fills the list before it is cached, so the cached value is a
            // finished list rather than a query that would run against the database on each
            // enumeration.
            return inMemoryCache.Get(CacheKeys.GeneralCacheKey.AppointmentHistory, null, Cache.NoAbsoluteExpiration, TimeSpan.FromHours(30),
                () => _paramRepository.GetList().ToList());
        }

        public virtual void ClearCache()
        {
            var inMemoryCache = new InMemoryCache();
            inMemoryCache.Clear(CacheKeys.GeneralCacheKey.AppointmentHistory);
        }
    }
}
