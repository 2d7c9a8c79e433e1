/*
 * Maps a flat row of settable columns onto the ellatra_credit_log_payment table for Entity
 * Framework. The class carries no logic, so any rule linking its amounts is kept by the code that
 * fills it.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Valmetor.Core.Domain.Orders
{
    [Table("ellatra_credit_log_payment")]
    [DataContract]
    public class CreditLogPayment : BaseEntity
    {
        public CreditLogPayment() { }
        /// <summary>
        /// OID is int? and maps to a nullable column, so a row may be stored without it. The
        /// decimal and bool properties are value types and always get a value, which is zero or
        /// false if code never sets them.
        /// </summary>
        public int? OID { get; set; }
        [StringLength(255)]
        public string Type { get; set; }
        public string Code { get; set; }
        public decimal Value { get; set; }
        public decimal FeeService { get; set; }
        public decimal FeePercent { get; set; }
        public string AuthCode { get; set; }
        /// <summary>
        /// ApprovedAmount is text while Value, AmountPay, TipPay and CashBack are decimals, so
        /// comparing or adding them needs a parse that can fail on empty or malformed text.
        /// </summary>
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
        public string ExternalID { get; set; }
        public string OrderID { get; set; }
        public string EmployeeID { get; set; }
        public string VaultedCardFirst6 { get; set; }
        public string VaultedCardLast4 { get; set; }
        public string VaultedCardName { get; set; }
        public string VaultedCardDate { get; set; }
        public string VaultedCardToken { get; set; }
        public string DeviceModel { get; set; }
        public string DeviceID { get; set; }
        public string DeviceName { get; set; }
        public decimal AmountPay { get; set; }
        public decimal TipPay { get; set; }
        public decimal CashBack { get; set; }
    }
}
