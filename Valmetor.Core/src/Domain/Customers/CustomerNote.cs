/*
 * Stores a free-text note in table ellatra_customer_note, tied by nullable ids to a customer and
 * an employee with no navigation properties; Clone returns a shallow copy.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Valmetor.Core.Domain.Customers
{
    [DataContract]
    [Table("ellatra_customer_note")]
    public class CustomerNote : BaseEntity, ICloneable<CustomerNote>, ICloneable
    {
        public CustomerNote()
        {
        }

        public int? CustomerID { get; set; }

        public int? EmployeeID { get; set; }

        [Column(TypeName = "NText")]
        public string Note { get; set; }

        public new CustomerNote Clone()
        {
            return (CustomerNote)this.MemberwiseClone();
        }

        object ICloneable.Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
