using System.Collections.Generic;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;
using Valmetor.Data.Models;
using Valmetor.Core.Domain.Appointments;
using Dapper;
using Valmetor.Core.Data;

namespace Valmetor.Repositories.Appointments
{
    public interface IAppointmentDetailRepository : IRepository<AppointmentDetail>
    {
    }

    /// <summary>
    /// Repository for AppointmentDetail rows; all of its data access comes from RepositoryBase&lt;AppointmentDetail&gt;.
    /// </summary>
    public class AppointmentDetailRepository : RepositoryBase<AppointmentDetail>, IAppointmentDetailRepository
    {

        /// <summary>
        /// The factory is handed to the base class.
        /// </summary>
        public AppointmentDetailRepository(IDatabaseFactory databaseFactory) : base(databaseFactory)
        {
        }

    }
}
