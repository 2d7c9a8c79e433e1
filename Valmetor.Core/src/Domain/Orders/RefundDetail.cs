/*
 * Holds one line of a refund as plain settable properties, linked to its parent Refund through the
 * nullable RID key. It records the item's price, tax, quantity and package settings, and has no
 * logic of its own.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using Valmetor.Core.Domain;

namespace Valmetor.Core.Domain.Orders
{
    /// <summary>
    /// Maps to the "ellatra_refund_detail" table. Under [DataContract], only members marked
    /// [DataMember] are serialized, and none in this class are.
    /// </summary>
    [Table("ellatra_refund_detail")]
    [DataContract]
    public class RefundDetail : BaseEntity
    {
        public RefundDetail() { }

        /// <summary>
        /// [ForeignKey("RID")] names RID as the key behind this navigation; virtual allows
        /// proxy-based lazy loading.
        /// </summary>
        [ForeignKey("RID")]
        public virtual Refund Refund { get; set; }
        /// <summary>
        /// Because RID is nullable, a detail row can exist without a parent refund.
        /// </summary>
        public int? RID { set; get; }
        
        /// <summary>
        /// EmployeeID is a nullable int here, unlike the string EmployeeID on OrderPayment.
        /// </summary>
        public int? EmployeeID { set; get; }

        [StringLength(255)]
        public string Type { set; get; }

        [StringLength(255)]
        public string Status { set; get; }

        [StringLength(255)]
        public string TransferFrom { set; get; }

        /// <summary>
        /// PID, ParentID, Qualtity and CustomerPackageID are non-nullable, so an unset value reads
        /// 0 and cannot be told apart from a real 0.
        /// </summary>
        public int PID { set; get; }


        public int ParentID { set; get; }


        [StringLength(255)]
        public string Name { set; get; }

        public decimal Price { set; get; }

        /// <summary>
        /// This DataType attribute uses the custom-name form with the text decimal(18, 4); Price,
        /// Tax and PC carry no such attribute.
        /// </summary>
        [DataType("decimal(18, 4)")]
        public decimal PricePackage { set; get; }

        public decimal Tax { set; get; }

        public decimal PC { set; get; }

        public int Qualtity { set; get; }

        public bool IsPackage { set; get; }

        public int CustomerPackageID { set; get; }

        /// <summary>
        /// The three ...Active flags are independent bools; nothing here ties them to the value,
        /// type or day fields, so any combination can be stored.
        /// </summary>
        public bool PackageNumberActive { set; get; }

        public bool PackageMonthYearActive { set; get; }

        public bool PackageWeekendActive { set; get; }

        public decimal PackageNumberValue { set; get; }

        public decimal PackageMonthYearValue { set; get; }

        public string PackageMonthYearType { set; get; }

        /// <summary>
        /// Seven separate bool properties, one per day name, stored individually rather than as one
        /// combined mask.
        /// </summary>
        public bool PackageWeekendMon { set; get; }

        public bool PackageWeekendTue { set; get; }

        public bool PackageWeekendWeb { set; get; }

        public bool PackageWeekendThu { set; get; }

        public bool PackageWeekendFri { set; get; }

        public bool PackageWeekendSat { set; get; }

        public bool PackageWeekendSun { set; get; }
    }
}
