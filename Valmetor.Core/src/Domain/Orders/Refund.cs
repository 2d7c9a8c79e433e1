/*
 * Declares two Entity Framework entities with no logic: RefundPayment on ellatra_refund_payment
 * and Refund on ellatra_refund. Refund reaches its RefundDetail rows through a navigation
 * collection keyed by RID.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Valmetor.Core.Domain.Orders
{
    [Table("ellatra_refund_payment")]
    [DataContract]
    public class RefundPayment : BaseEntity
    {
        public RefundPayment() { }
        /// <summary>
        /// RID is nullable, so a RefundPayment can be saved without a refund key. Its columns
        /// follow CreditLogPayment but drop the fee, vaulted card and amount fields while keeping
        /// the device ones.
        /// </summary>
        public int? RID { get; set; }
        [StringLength(255)]
        public string Type { get; set; }
        public string Code { get; set; }
        public decimal Value { get; set; }
        public string AuthCode { get; set; }
        public string ApprovedAmount { get; set; }
        public string CardType { get; set; }
        public string HostCode { get; set; }
        public string HostResponse { get; set; }
        public string Timestamp { get; set; }
        public string SigFileName { get; set; }
        public string InvNum { get; set; }
        public string ExtData { get; set; }
        public bool Complete { get; set; }
        public bool IsRefferal { get; set; }
        public string TransID { get; set; }
        public string Response { get; set; }
        public string DeviceModel { get; set; }
        public string DeviceID { get; set; }
        public string DeviceName { get; set; }
    }
    [Table("ellatra_refund")]
    [DataContract]
    public class Refund : BaseEntity
    {
        public Refund() { }
        /// <summary>
        /// OrderID is nullable, but OID, TicketNo and CustomerID are plain ints, so they map to NOT
        /// NULL columns and are saved as 0 if never set.
        /// </summary>
        public int? OrderID { get; set; }
        public int OID { get; set; }
        public int TicketNo { get; set; }
        public int? EmployeeCreatedID { get; set; }
        public int CustomerID { get; set; }
        [StringLength(255)]
        public string CustomerName { get; set; }
        [StringLength(255)]
        public string CustomerPhone { get; set; }

        /// <summary>
        /// ForeignKey on the collection names RID as the foreign key property on RefundDetail. The
        /// virtual modifier lets EF6 lazy-load the collection through a proxy on first access when
        /// lazy loading is on.
        /// </summary>
        [ForeignKey("RID")]
        public virtual System.Collections.Generic.ICollection<RefundDetail> RefundDetails { get; set; }
    }
}
