/*
 * Stores a time-off entry in table ellatra_appointment_off with a numeric Type, start and end
 * dates, an EveryDay text value and an optional employee id; Clone returns a shallow copy.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Valmetor.Core.Domain.Appointments
{
    [Table("ellatra_appointment_off")]
    [DataContract]
    public class AppointmentOff : BaseEntity, ICloneable
    {
        public AppointmentOff()
        {
        }

        public int Type { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public string EveryDay { get; set; }

        public int? EmployeeID { get; set; }

        public new AppointmentOff Clone()
        {
            return (AppointmentOff)this.MemberwiseClone();
        }

        object ICloneable.Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
