/*
 * Records one work day for an employee in table ellatra_salary, with check-in and check-out times
 * and a note; the dates and EmployeeID are all nullable, and no method relates CheckIn to
 * CheckOut.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Valmetor.Core.Domain.Employees
{
    [DataContract]
    [Table("ellatra_salary")]
    public class Salary : BaseEntity, ICloneable<Salary>, ICloneable
    {
        public Salary()
        {
        }

        public DateTime? WorkDay { get; set; }

        public DateTime? CheckIn { get; set; }

        public DateTime? CheckOut { get; set; }

        [Column(TypeName = "NText")]
        public string Description { get; set; }

        public int? EmployeeID { get; set; }

        public new Salary Clone()
        {
            return (Salary)this.MemberwiseClone();
        }

        object ICloneable.Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
