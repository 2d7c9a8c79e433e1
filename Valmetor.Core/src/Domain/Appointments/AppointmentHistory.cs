/*
 * Keeps a snapshot of an appointment in table ellatra_appointment_history: employee and customer
 * names and the phone are stored as text rather than as foreign keys, beside start and end times
 * and the service names in one NText column.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Valmetor.Core.Domain.Appointments
{
    [Table("ellatra_appointment_history")]
    [DataContract]
    public class AppointmentHistory : BaseEntity, ICloneable
    {
        public AppointmentHistory()
        {
        }

        [StringLength(250)]
        public string EmployeeName { get; set; }

        [StringLength(250)]
        public string EmployeeNickName { get; set; }

        [StringLength(250)]
        public string CustomerName { get; set; }

        [StringLength(250)]
        public string CustomerPhone { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        [Column(TypeName = "NText")]
        public string ServiceNames { get; set; }

        //chủ nhà nhất tạo appointment cho nv của mình
        public bool IsOwner { get; set; }

        /// <summary>
        /// Nullable, so a history row need not carry it; it is the only id property this class
        /// declares.
        /// </summary>
        public int? EmployeeDeleteID { get; set; }

        public new AppointmentHistory Clone()
        {
            return (AppointmentHistory)this.MemberwiseClone();
        }

        object ICloneable.Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
