/*
 * Holds one payment taken against an order as a flat set of settable properties with no logic of
 * its own, so callers fill in and read every value. The payment amounts and fees are decimals,
 * while card, host, device and response details are kept as text.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Valmetor.Core.Domain.Orders
{
    /// <summary>
    /// Maps to the "ellatra_order_payment" table. No member carries [DataMember], so [DataContract]
    /// serialization leaves out this class's properties.
    /// </summary>
    [Table("ellatra_order_payment")]
    [DataContract]
    public class OrderPayment : BaseEntity
    {
        /// <summary>
        /// The empty constructor leaves defaults: decimals are 0, flags are false, OID is null and
        /// strings are null until they are assigned.
        /// </summary>
        public OrderPayment() { }
        /// <summary>
        /// Being nullable, OID holds null rather than 0 when no value is set.
        /// </summary>
        public int? OID { set; get; }

        /// <summary>
        /// The 255-character limit applies only to Type; the other string properties in this class
        /// carry no length attribute.
        /// </summary>
        [StringLength(255)]
        public string Type { set; get; }
        public string Code {set;get;}
        public decimal Value { set; get; }
        public decimal FeeService { set; get; }
        public decimal FeePercent { set; get; }
        public string AuthCode { set; get; }
        /// <summary>
        /// ApprovedAmount is text while Value and AmountPay are decimal, so comparing them needs a
        /// parse first.
        /// </summary>
        public string ApprovedAmount { set; get; }
        public string CardType { set; get; }
        public string HostCode { set; get; }
        public string HostResponse { set; get; }
        public string Timestamp { set; get; }
        public string SigFileName { set; get; }
        public string InvNum { set; get; }
        public string ExtData { set; get; }
        public bool Complete { set; get; }
        public bool IsRefferal { set; get; }
        public string TransID { set; get; }
        public string Response { set; get; }
        public string ExternalID { set; get; }
        public string OrderID { set; get; }
        public string EmployeeID { set; get; }
        public string VaultedCardFirst6 { set; get; }
        public string VaultedCardLast4 { set; get; }
        public string VaultedCardName { set; get; }
        public string VaultedCardDate { set; get; }
        public string VaultedCardToken { set; get; }

        public string DeviceModel { set; get; }
        public string DeviceID { set; get; }
        public string DeviceName { set; get; }
        /// <summary>
        /// AmountPay, TipPay and CashBack are separate values; nothing in this class sums them or
        /// checks them against Value.
        /// </summary>
        public decimal AmountPay { set; get; }
        public decimal TipPay { set; get; }
        public decimal CashBack { set; get; }
    }
}
