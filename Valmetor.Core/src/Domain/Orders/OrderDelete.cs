/*
 * Declares seven Entity Framework entities, each mapped by its Table attribute to an ellatra_
 * table, with no behavior of their own. Several share near-identical columns.
 * OrderDeleteDetailCombine and OrderDetailCombine differ only by RewardService, and
 * OrderDeleteDetailHistory and OrderDetailHistory differ by ParentID and RewardService.
 * OrderDeletePayment repeats the leading columns of CreditLogPayment. OrderDelete ends with
 * EmployeeDeleteID and DeletedDate after its order columns. Any code that copies values field by
 * field between such twins has to change when a column is added to only one of them.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using Valmetor.Core.Domain.Payment;

namespace Valmetor.Core.Domain.Orders
{
    /// <summary>
    /// Only OriID, CustomerID, EmployeeOpenID and EmployeeCloseID are nullable ints here. TicketNo,
    /// Status and EmployeeDeleteID are plain ints, so EF maps them to NOT NULL columns, and an
    /// unset one is saved as 0.
    /// </summary>
    [Table("ellatra_order_delete")]
    [DataContract]
    public class OrderDelete : BaseEntity
    {
        public OrderDelete() { }
        public int? OriID { get; set; }
        [StringLength(128)]
        public string UserId { get; set; }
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
        /// MaxLength with no length lifts the size limit, and Column(TypeName = "ntext") makes EF
        /// create the column with SQL Server's ntext type instead of nvarchar(max). TableHTML below
        /// carries the same pair.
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
        public PaymentStatus PaymentStatus { get; set; }
        public PaymentStatus PaymentMethod { get; set; }
        [StringLength(100)]
        public string PaymentPort { get; set; }
        /// <summary>
        /// PaymentPrice is text limited to 100 characters, unlike the decimal Tax, FeeService and
        /// Total, so any arithmetic with it needs a parse first.
        /// </summary>
        [StringLength(100)]
        public string PaymentPrice { get; set; }
        public string PaymentID { get; set; }
        public decimal Tax { get; set; }
        public decimal FeeService { get; set; }
        public decimal Total { get; set; }
        public System.DateTime? CheckOut { get; set; }
        [StringLength(255)]
        public string Delivery { get; set; }
        [StringLength(50)]
        public string Type { get; set; }
        public int? EmployeeOpenID { get; set; }
        public int? EmployeeCloseID { get; set; }
        public int EmployeeDeleteID { get; set; }
        /// <summary>
        /// CheckOut may stay null, but DeletedDate must be set before saving. Its default,
        /// DateTime.MinValue, is out of range for SQL Server's datetime type, which EF6 uses for
        /// DateTime by default, and the insert fails.
        /// </summary>
        public System.DateTime DeletedDate { get; set; }
    }

    /// <summary>
    /// Unlike the combine classes below, this row carries PID, ParentID and IsCombine and keeps
    /// EmployeeID nullable. It has no EmployeeName, TicketNo or TransactionID.
    /// </summary>
    [Table("ellatra_order_delete_detail")]
    [DataContract]
    public class OrderDeleteDetail : BaseEntity
    {
        public int? OID { get; set; }
        public int? EmployeeID { get; set; }
        [StringLength(255)]
        public string Type { get; set; }
        public int PID { get; set; }
        public int ParentID { get; set; }
        [StringLength(255)]
        public string Path { get; set; }
        [StringLength(255)]
        public string Name { get; set; }
        /// <summary>
        /// Six money fields carry DataType("decimal(18, 4)"). Salary, just after them, carries
        /// none, so it does not share that annotation.
        /// </summary>
        [DataType("decimal(18, 4)")]
        public decimal Price { get; set; }
        [DataType("decimal(18, 4)")]
        public decimal PricePackage { get; set; }
        [DataType("decimal(18, 4)")]
        public decimal Tax { get; set; }
        [DataType("decimal(18, 4)")]
        public decimal PC { get; set; }
        [DataType("decimal(18, 4)")]
        public decimal Promotion { get; set; }
        [DataType("decimal(18, 4)")]
        public decimal PromotionPercent { get; set; }
        public decimal Salary { get; set; }
        /// <summary>
        /// Weight is a float, a binary type that cannot hold every decimal fraction exactly, while
        /// OrderDelete.Weight is decimal. Moving a value between the two can therefore change its
        /// last digits.
        /// </summary>
        public float Weight { get; set; }
        [StringLength(250)]
        public string Color { get; set; }
        [StringLength(50)]
        public string Size { get; set; }
        public int Qualtity { get; set; }
        public string Url { get; set; }
        public bool IsCombine { get; set; }
        public bool IsPackage { get; set; }
        /// <summary>
        /// CustomerPackageID is a plain int, so it maps to a NOT NULL column and is saved as 0 when
        /// code never sets it.
        /// </summary>
        public int CustomerPackageID { get; set; }
        public bool PackageNumberActive { get; set; }
        public bool PackageMonthYearActive { get; set; }
        public bool PackageWeekendActive { get; set; }
        public decimal PackageNumberValue { get; set; }
        public decimal PackageMonthYearValue { get; set; }
        public string PackageMonthYearType { get; set; }
        /// <summary>
        /// The seven PackageWeekend flags are separate bool columns rather than one bit mask, so a
        /// query on several of them has to test each column. The third is spelled
        /// PackageWeekendWeb, and queries must use that spelling.
        /// </summary>
        public bool PackageWeekendMon { get; set; }
        public bool PackageWeekendTue { get; set; }
        public bool PackageWeekendWeb { get; set; }
        public bool PackageWeekendThu { get; set; }
        public bool PackageWeekendFri { get; set; }
        public bool PackageWeekendSat { get; set; }
        public bool PackageWeekendSun { get; set; }
    }
    /// <summary>
    /// EmployeeID is a plain int here, unlike in OrderDeleteDetail, and TicketNo is a string
    /// although OrderDelete.TicketNo is an int. Joining or copying between them needs a conversion.
    /// </summary>
    [Table("ellatra_order_delete_detail_combine")]
    [DataContract]
    public class OrderDeleteDetailCombine : BaseEntity
    {
        public int? OID { get; set; }
        public int EmployeeID { get; set; }
        public string EmployeeName { get; set; }
        [StringLength(255)]
        public string Type { get; set; }
        public string TicketNo { get; set; }
        public string TransactionID { get; set; }
        [StringLength(255)]
        public string Path { get; set; }
        [StringLength(255)]
        public string Name { get; set; }
        [DataType("decimal(18, 4)")]
        public decimal Price { get; set; }
        [DataType("decimal(18, 4)")]
        public decimal PricePackage { get; set; }
        [DataType("decimal(18, 4)")]
        public decimal Tax { get; set; }
        [DataType("decimal(18, 4)")]
        public decimal PC { get; set; }
        [DataType("decimal(18, 4)")]
        public decimal Promotion { get; set; }
        [DataType("decimal(18, 4)")]
        public decimal PromotionPercent { get; set; }
        public decimal Salary { get; set; }
        public float Weight { get; set; }
        [StringLength(250)]
        public string Color { get; set; }
        [StringLength(50)]
        public string Size { get; set; }
        public int Qualtity { get; set; }
        public string Url { get; set; }
        public bool IsPackage { get; set; }
        public int CustomerPackageID { get; set; }
        public bool PackageNumberActive { get; set; }
        public bool PackageMonthYearActive { get; set; }
        public bool PackageWeekendActive { get; set; }
        public decimal PackageNumberValue { get; set; }
        public decimal PackageMonthYearValue { get; set; }
        public string PackageMonthYearType { get; set; }
        public bool PackageWeekendMon { get; set; }
        public bool PackageWeekendTue { get; set; }
        public bool PackageWeekendWeb { get; set; }
        public bool PackageWeekendThu { get; set; }
        public bool PackageWeekendFri { get; set; }
        public bool PackageWeekendSat { get; set; }
        public bool PackageWeekendSun { get; set; }
    }
    /// <summary>
    /// RewardService is the one column OrderDeleteDetailCombine lacks, so a field-by-field copy
    /// into that class has nowhere to put it.
    /// </summary>
    [Table("ellatra_order_detail_combine")]
    [DataContract]
    public class OrderDetailCombine : BaseEntity
    {
        public int? OID { get; set; }
        public int EmployeeID { get; set; }
        public string EmployeeName { get; set; }
        [StringLength(255)]
        public string Type { get; set; }
        public string TicketNo { get; set; }
        public string TransactionID { get; set; }
        [StringLength(255)]
        public string Path { get; set; }
        [StringLength(255)]
        public string Name { get; set; }
        [DataType("decimal(18, 4)")]
        public decimal Price { get; set; }
        [DataType("decimal(18, 4)")]
        public decimal PricePackage { get; set; }
        [DataType("decimal(18, 4)")]
        public decimal Tax { get; set; }
        [DataType("decimal(18, 4)")]
        public decimal PC { get; set; }
        [DataType("decimal(18, 4)")]
        public decimal Promotion { get; set; }
        [DataType("decimal(18, 4)")]
        public decimal PromotionPercent { get; set; }
        [DataType("decimal(18, 4)")]
        public decimal RewardService { get; set; }
        public decimal Salary { get; set; }
        public float Weight { get; set; }
        [StringLength(250)]
        public string Color { get; set; }
        [StringLength(50)]
        public string Size { get; set; }
        public int Qualtity { get; set; }
        public string Url { get; set; }
        public bool IsPackage { get; set; }
        public int CustomerPackageID { get; set; }
        public bool PackageNumberActive { get; set; }
        public bool PackageMonthYearActive { get; set; }
        public bool PackageWeekendActive { get; set; }
        public decimal PackageNumberValue { get; set; }
        public decimal PackageMonthYearValue { get; set; }
        public string PackageMonthYearType { get; set; }
        public bool PackageWeekendMon { get; set; }
        public bool PackageWeekendTue { get; set; }
        public bool PackageWeekendWeb { get; set; }
        public bool PackageWeekendThu { get; set; }
        public bool PackageWeekendFri { get; set; }
        public bool PackageWeekendSat { get; set; }
        public bool PackageWeekendSun { get; set; }
    }
    /// <summary>
    /// EmployeeFromID and EmployeeToID are both nullable, so either one may be empty. ParentID is a
    /// plain int with no counterpart in OrderDetailHistory.
    /// </summary>
    [Table("ellatra_order_delete_detail_history")]
    [DataContract]
    public class OrderDeleteDetailHistory : BaseEntity
    {
        public int? OID { get; set; }
        public int? EmployeeFromID { get; set; }
        public int? EmployeeToID { get; set; }
        [StringLength(255)]
        public string Type { get; set; }
        public int PID { get; set; }
        public int ParentID { get; set; }
        [StringLength(255)]
        public string Name { get; set; }
        public int Qualtity { get; set; }
        [DataType("decimal(18, 4)")]
        public decimal Price { get; set; }
        [DataType("decimal(18, 4)")]
        public decimal PC { get; set; }
        [DataType("decimal(18, 4)")]
        public decimal Tax { get; set; }
    }
    /// <summary>
    /// RewardService has no counterpart in OrderDeleteDetailHistory. PID stays non-nullable and is
    /// stored as 0 when unset.
    /// </summary>
    [Table("ellatra_order_detail_history")]
    [DataContract]
    public class OrderDetailHistory : BaseEntity
    {
        public int? OID { get; set; }
        public int? EmployeeFromID { get; set; }
        public int? EmployeeToID { get; set; }
        [StringLength(255)]
        public string Type { get; set; }
        public int PID { get; set; }
        [StringLength(255)]
        public string Name { get; set; }
        public int Qualtity { get; set; }
        [DataType("decimal(18, 4)")]
        public decimal Price { get; set; }
        [DataType("decimal(18, 4)")]
        public decimal PC { get; set; }
        [DataType("decimal(18, 4)")]
        public decimal Tax { get; set; }
        [DataType("decimal(18, 4)")]
        public decimal RewardService { get; set; }
    }
    /// <summary>
    /// This class lacks the ExternalID, OrderID, EmployeeID, vaulted card, device, AmountPay,
    /// TipPay and CashBack columns of CreditLogPayment, so those values cannot be carried into this
    /// table.
    /// </summary>
    [Table("ellatra_order_delete_payment")]
    [DataContract]
    public class OrderDeletePayment : BaseEntity
    {
        public OrderDeletePayment() { }
        public int? OID { get; set; }
        /// <summary>
        /// Type is the only string here limited by StringLength. EF6 rejects a longer value during
        /// SaveChanges validation, and the other strings map to unbounded nvarchar(max) columns.
        /// </summary>
        [StringLength(255)]
        public string Type { get; set; }
        public string Code { get; set; }
        public decimal Value { get; set; }
        public decimal FeeService { get; set; }
        public decimal FeePercent { get; set; }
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
    }
}
