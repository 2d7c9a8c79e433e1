/*
 * Maps a flat row of the ellatra_pax_bath_request table for Entity Framework, all of it text. The
 * Count and Amount pairs for credit, debit, EBT, gift, loyalty, cash and check are strings, so a
 * total needs a parse per value, and empty or malformed text has to be handled before summing.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Valmetor.Core.Domain.Orders
{
    [Table("ellatra_pax_bath_request")]
    [DataContract]
    public class PAXBathRequest : BaseEntity
    {
        /// <summary>
        /// No property has StringLength, so EF maps every string to nvarchar(max).
        /// </summary>
        public PAXBathRequest() { }
        public string ResultCode { get; set; }
        public string ResultTxt { get; set; }
        public string CreditCount { get; set; }
        public string CreditAmount { get; set; }
        public string DebitCount { get; set; }
        public string DebitAmount { get; set; }
        public string EBTCount { get; set; }
        public string EBTAmount { get; set; }
        public string GiftCount { get; set; }
        public string GiftAmount { get; set; }
        public string LoyaltyCount { get; set; }
        public string LoyaltyAmount { get; set; }
        public string CashCount { get; set; }
        public string CashAmount { get; set; }
        public string CheckCount { get; set; }
        public string CheckAmount { get; set; }
        public string Timestamp { get; set; }
        public string TID { get; set; }
        public string MID { get; set; }
        public string HostTraceNumber { get; set; }
        public string BatchNum { get; set; }
        public string AuthCode { get; set; }
        public string HostCode { get; set; }
        public string HostResponse { get; set; }
        public string Message { get; set; }
        public string ExtData { get; set; }
    }
}
