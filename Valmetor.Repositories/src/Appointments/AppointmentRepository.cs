using System.Collections.Generic;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;
using Valmetor.Data.Models;
using Valmetor.Core.Domain.Appointments;
using Dapper;
using Valmetor.Core.Data;

namespace Valmetor.Repositories.Appointments
{
    public interface IAppointmentRepository : IRepository<Appointment>
    {
    }

    /// <summary>
    /// Repository for Appointment rows; all of its data access comes from RepositoryBase&lt;Appointment&gt;.
    /// </summary>
    public class AppointmentRepository : RepositoryBase<Appointment>, IAppointmentRepository
    {
        /// <summary>
        /// A detail repository is injected alongside the factory. Constructing this class therefore
        /// needs an IAppointmentDetailRepository available.
        /// </summary>
        private readonly IAppointmentDetailRepository _paramDetailRepository;

        /// <summary>
        /// The detail repository is stored as given, and the factory is passed to the base class.
        /// </summary>
        public AppointmentRepository(IDatabaseFactory databaseFactory, IAppointmentDetailRepository paramDetailRepository) : base(databaseFactory)
        {
            _paramDetailRepository = paramDetailRepository;
        }

    }
}
