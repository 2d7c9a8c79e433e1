using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using Valmetor.Core.Domain.Customers;

namespace Valmetor.Core.Domain.Appointments
{
    /// <summary>
    /// A customer's arrival at the kiosk. EmployeeID 0 means no technician was asked for;
    /// AppointmentID is empty for a walk-in. IsWorking turns true once a technician takes the
    /// customer.
    /// </summary>
    [Table("ellatra_signin")]
    [DataContract]
    public class SignIn : BaseEntity
    {
        public int CustomerID { get; set; }

        public int EmployeeID { get; set; }

        public int? AppointmentID { get; set; }

        public DateTime TimeSignin { get; set; }

        public string ServiceIDs { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public bool IsWorking { get; set; }

        public int? EmployeeWorkingID { get; set; }

        [ForeignKey("CustomerID")]
        public virtual Customer Customer { get; set; }
    }
}
