using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Valmetor.Core.Domain.Orders
{
    /// <summary>
    /// A gift card balance is Amount minus Used; for example Amount 100 and Used 35 leaves 65.
    /// </summary>
    [Table("ellatra_gift_card")]
    [DataContract]
    public class GiftCard : BaseEntity
    {
        public GiftCard() { }

        /// <summary>
        /// Code is capped at 128 characters by the schema.
        /// </summary>
        [StringLength(128)]
        public string Code { get; set; }
        /// <summary>
        /// Số dư khi mới tạo giftcard
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// Số tiền đã xài
        /// </summary>
        public decimal Used { get; set; }

        /// <summary>
        /// Lần sử dụng cuối
        /// </summary>
        public DateTime LastUsed { get; set; }

        /// <summary>
        /// Được tạo bởi order nào (Nullable)
        /// </summary>
        public int? OrderID { get; set; }

        /// <summary>
        /// Được tạo bởi refund nào (Nullable)
        /// </summary>
        public int? RefundID { get; set; }

        /// <summary>
        /// Employee tạo Gift card
        /// </summary>
        public int? EmployeeID { get; set; }

        /// <summary>
        /// Card này có phải do Referral tạo ra hay không?
        /// </summary>
        [DefaultValue("false")]
        public bool IsReferral { get; set; }

        /// <summary>
        /// Referrl người giới thiệu
        /// </summary>
        public int? CustomerID { get; set; }
    }
}
