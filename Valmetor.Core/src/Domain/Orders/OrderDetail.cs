using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Valmetor.Core.Domain.Orders
{
    /// <summary>
    /// A line of an order, linked to it through OID. Type tells the line's kind (S service, P
    /// product, T tip, D discount, C cost, Gift); Path tells who pays a promotion ("technician",
    /// "owner_technician", else the owner).
    /// </summary>
    [Table("ellatra_order_detail")]
    [DataContract]
    public class OrderDetail : BaseEntity
    {
        public int? OID { get; set; }
        public int? EmployeeID { get; set; }
        [StringLength(255)]
        public string Type { get; set; }
        [StringLength(255)]
        public string Path { get; set; }
        public decimal Price { get; set; }
        public decimal Tax { get; set; }
        public decimal PC { get; set; }
        public decimal Promotion { get; set; }
        public int Qualtity { get; set; }

        [ForeignKey("OID")]
        public virtual Order Order { get; set; }
    }
}
