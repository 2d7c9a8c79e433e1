/*
 * Maps table ellatra_customer_discount; its key and audit columns come from BaseEntity.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Valmetor.Core.Domain.Customers
{
    [Table("ellatra_customer_discount")]
    [DataContract]
    public class CustomerDiscount : BaseEntity
    {
    }
}
