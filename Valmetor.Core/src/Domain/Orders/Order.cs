/*
 * Describes a single order as an Entity Framework entity: customer contact and address, pricing
 * and payment values, status and staff references, plus its detail lines and payments linked
 * through an OID key.
 */
using System;

using Valmetor.Core.Domain.Payment;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Valmetor.Core.Domain.Orders
{
    /// <summary>
    /// Entity Framework stores this in the ellatra_order table; the StringLength limits set both the
    /// column width and validation on save.
    /// </summary>
    [DataContract]
    [Table("ellatra_order")]
    public class Order : BaseEntity
    {
        public Order()
        {
        }

        //Thong tin khach hang

        [StringLength(128)]
        public string UserId { get; set; }
        /// <summary>
        /// Nullable, so an order can be saved without a linked customer number.
        /// </summary>
        public int? CustomerID { get; set; }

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

        /// <summary>
        /// MaxLength with no size, together with the ntext column type, removes the length cap, so
        /// large text fits.
        /// </summary>
        [MaxLength]
        [Column(TypeName = "ntext")]
        public string Content { get; set; }

        [MaxLength]
        [Column(TypeName = "ntext")]
        public string TableHTML { get; set; }

        public int TicketNo { get; set; }
        public int Status { get; set; }
        public decimal Weight { get; set; }
        public string WeightUnit { get; set; }
        public decimal Ship { get; set; }
        public bool SendMail { get; set; }
        public bool HasVisitCount { get; set; }
        public decimal VisitPoint { get; set; }
        public bool HasRewardService { get; set; }
        public decimal RewardService { get; set; }

        //Payment
        public PaymentStatus PaymentStatus { get; set; }
        public PaymentStatus PaymentMethod { get; set; }

        [StringLength(100)]
        public string PaymentPort { get; set; }

        /// <summary>
        /// The price is stored as text of up to 100 characters, unlike the decimal Total, so
        /// numeric use needs parsing.
        /// </summary>
        [StringLength(100)]
        public string PaymentPrice { get; set; }

        public string PaymentID { get; set; }

        public decimal Tax { get; set; }
        public decimal FeeService { get; set; }

        public decimal Total { get; set; }

        /// <summary>
        /// Null until a checkout time is recorded.
        /// </summary>
        public DateTime? CheckOut { get; set; }

        [StringLength(255)]
        public string Delivery { get; set; }

        [StringLength(50)]
        public string Type { get; set; }

        /// <summary>
        /// Both staff references are optional, so null means no employee is recorded.
        /// </summary>
        public int? EmployeeOpenID { get; set; }
        public int? EmployeeCloseID { get; set; }

        /// <summary>
        /// On a collection, ForeignKey names the property on the dependent side, so each
        /// OrderDetail needs an OID that matches this order's key. Marking the collection virtual
        /// lets Entity Framework load it lazily.
        /// </summary>
        [ForeignKey("OID")]
        public virtual System.Collections.Generic.ICollection<OrderDetail> OrderDetails { get; set; }

        [ForeignKey("OID")]
        public virtual System.Collections.Generic.ICollection<OrderPayment> OrderPayments { get; set; }
    }
}
