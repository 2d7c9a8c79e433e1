/*
 * Defines the appointment row in table ellatra_appointment: links to a user, employee, customer
 * and order, contact and address text, start and end times, recurrence and day-off settings,
 * progress flags and an integer Status. The AppointmentDetails and Employee navigation properties
 * are joined through AppointID on each detail row and through EmployeeID on this row.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Valmetor.Core.Domain.Appointments
{
    [Table("ellatra_appointment")]
    [DataContract]
    public class Appointment : BaseEntity, ICloneable
    {
        public Appointment()
        {
        }

        [StringLength(128)]
        public string UserId { get; set; }

        public int? EmployeeID { get; set; }

        public int? CustomerID { get; set; }

        public int? OrderID { get; set; }

        [StringLength(255)]
        public string FullName { get; set; }

        [StringLength(255)]
        public string Company { get; set; }

        [StringLength(255)]
        public string Citi { get; set; }

        [StringLength(255)]
        public string District { get; set; }

        [StringLength(255)]
        public string Ward { get; set; }

        [StringLength(255)]
        public string Address { get; set; }

        [StringLength(255)]
        public string Email { get; set; }

        [StringLength(255)]
        public string Phone { get; set; }

        [StringLength(255)]
        public string Fax { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        [StringLength(255)]
        public string TimeType { get; set; }

        [StringLength(50)]
        public string RecurrenceType { get; set; }

        [StringLength(255)]
        public string Subject { get; set; }

        [StringLength(255)]
        public string Location { get; set; }

        //Day off: Mon, Tue,...
        [StringLength(255)]
        public string EveryDayOff { get; set; }

        //type: 3
        public int TypeOff { get; set; }

        [MaxLength]
        [Column(TypeName = "ntext")]
        public string Description { get; set; }
        //label - 0: Technice, 1: Café, 2: Salon

        public int Label { get; set; }

        public bool OnlineCustomer { get; set; }

        public bool NewCustomer { get; set; }

        //Void Delete
        public bool NoShow { get; set; }

        /// <summary>
        /// These flags and Status are independent settable properties, and nothing in this class
        /// keeps them in step, so code that moves an appointment forward must update both itself.
        /// </summary>
        public bool Confirm { get; set; }

        public bool Called { get; set; }

        public bool CheckIn { get; set; }

        public bool Working { get; set; }

        public bool Complete { get; set; }

        public bool Pay { get; set; }

        //New - > 0
        //Confirm -> 1
        //To Here -> 2
        //Working -> 3
        //Checkout -> 4
        //Pay -> 5
        public int Status { get; set; }

        /// <summary>
        /// Names AppointID on AppointmentDetail as the foreign key, so the details whose AppointID
        /// equals this appointment's key form the collection; being virtual lets EF substitute
        /// lazy-loading proxies.
        /// </summary>
        [ForeignKey("AppointID")]
        public virtual System.Collections.Generic.ICollection<AppointmentDetail> AppointmentDetails { get; set; }

        [ForeignKey("EmployeeID")]
        public virtual Valmetor.Core.Domain.Employees.Employee Employee { get; set; }

        /// <summary>
        /// MemberwiseClone is shallow: the copy shares the same AppointmentDetails collection and
        /// Employee object, so a detail added through one is seen through the other.
        /// </summary>
        public new Appointment Clone()
        {
            return (Appointment)this.MemberwiseClone();
        }

        object ICloneable.Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
