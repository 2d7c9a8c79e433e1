/*
 * Persists AppointmentDetail records through the generic service base and, each time Save runs,
 * writes a change marker under data_change_appointment with Globals.GuidCpuValue through the
 * config repository. The base Insert, Update and Delete call the virtual Save, so they set the
 * marker as well. The async variants go through SaveAsync and do not set it.
 */
using Valmetor.Core.Caching;
using Valmetor.Core.Domain.Appointments;
using Valmetor.Core.Data;
using Valmetor.Repositories.Appointments;
using Valmetor.Repositories.Configs;

namespace Valmetor.Services.Appointments
{
    public interface IAppointmentDetailService : IService<AppointmentDetail>
    {
    }

    public class AppointmentDetailService : ServiceBase<IAppointmentDetailRepository, AppointmentDetail>, IAppointmentDetailService
    {
        private readonly IAppointmentDetailRepository _paramRepository;
        private readonly IConfigRepository _configRepository;
        public AppointmentDetailService(IAppointmentDetailRepository paramRepository, IConfigRepository configRepository, IUnitOfWork uOW) : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;
            _configRepository = configRepository;
        }

        /// <summary>
        /// The marker is written only after base.Save returns, so a save that throws leaves it
        /// untouched; the count returned is the one from the base.
        /// </summary>
        public override int Save()
        {
            int result = base.Save();
            _configRepository.SetChangeDB("data_change_appointment", Globals.GuidCpuValue);
            return result;
        }
    }
    
}
