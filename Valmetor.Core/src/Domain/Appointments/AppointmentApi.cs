/*
 * Adds to Appointment a collection of details that NotMapped excludes from data mapping.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Valmetor.Core.Domain.Appointments
{
    public class AppointmentApi : Appointment
    {
        [NotMapped]
        public virtual ICollection<AppointmentDetail> AppointmentDetails { get; set; }
    }
}
