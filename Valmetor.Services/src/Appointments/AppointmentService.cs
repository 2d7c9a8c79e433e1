/*
 * Serves Appointment records with a cached full list and a change marker. GetListFromCache keeps
 * all records under the Appointment key, and ClearCache removes them. The Save override writes
 * data_change_appointment with Globals.GuidCpuValue after each synchronous save, including those
 * made by the base Insert, Update and Delete. Saving does not clear the cache, so callers that
 * need fresh reads call ClearCache themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Caching;
using Valmetor.Core.Caching;
using Valmetor.Core.Data;
using Valmetor.Core.Domain.Appointments;
using Valmetor.Repositories.Appointments;
using Valmetor.Repositories.Configs;

namespace Valmetor.Services.Appointments
{
    public interface IAppointmentService : IService<Appointment>
    {
        List<Appointment> GetListFromCache();
        void ClearCache();
    }

    public class AppointmentService : ServiceBase<IAppointmentRepository, Appointment>, IAppointmentService
    {
        private readonly IAppointmentRepository _paramRepository;
        private readonly IConfigRepository _configRepository;
        public AppointmentService(IAppointmentRepository paramRepository, IConfigRepository configRepository, IUnitOfWork uOW) : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;
            _configRepository = configRepository;
        }

        //Phục vụ cache
        public virtual List<Appointment> GetListFromCache()
        {
            var inMemoryCache = new InMemoryCache();
            // The repository is read only when the cache holds no entry; once an entry is stored,
            // records saved later are not seen until ClearCache.
            return inMemoryCache.Get(CacheKeys.GeneralCacheKey.Appointment, null, Cache.NoAbsoluteExpiration, TimeSpan.FromHours(30),
                () => _paramRepository.GetList().ToList());
        }

        public virtual void ClearCache()
        {
            var inMemoryCache = new InMemoryCache();
            inMemoryCache.Clear(CacheKeys.GeneralCacheKey.Appointment);
        }

        /// <summary>
        /// This is the same marker key that AppointmentDetailService writes, so a change to either
        /// kind of record sets one shared marker.
        /// </summary>
        public override int Save()
        {
            int result = base.Save();
            _configRepository.SetChangeDB("data_change_appointment", Globals.GuidCpuValue);
            return result;
        }
    }
}
