/*
 * Tracks a package held by a customer in table ellatra_customer_package: allowed and used counts,
 * expiry and last-use dates, and three limit kinds, number, month-year and weekend, each with its
 * own active flag and values. No logic here enforces any of these limits.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Valmetor.Core.Domain.Customers
{
    [DataContract]
    [Table("ellatra_customer_package")]
    public class CustomerPackage : BaseEntity, ICloneable<CustomerPackage>, ICloneable
    {
        public CustomerPackage()
        {
        }

        public int? CustomerID { get; set; }

        public string PhoneNumber { get; set; }

        public int? OrderID { get; set; }

        public int? ProductID { get; set; }

        public string ProductName { get; set; }

        /// <summary>
        /// NumberOfTime and Using are plain ints; nothing here stops Using from going past
        /// NumberOfTime, so the code that counts uses must check it.
        /// </summary>
        public int NumberOfTime { get; set; }

        public int Using { get; set; }

        public DateTime? Expired { get; set; }

        public DateTime? LastUsedDate { get; set; }

        public bool SendMail { get; set; }

        public bool PackageNumberActive { get; set; }

        public bool PackageMonthYearActive { get; set; }

        public bool PackageWeekendActive { get; set; }

        public decimal PackageNumberValue { get; set; }

        public decimal PackageMonthYearValue { get; set; }

        //day, month, year
        public string PackageMonthYearType { get; set; }

        /// <summary>
        /// Seven independent day flags kept alongside the weekend limit; the class does not tie
        /// them to PackageWeekendActive.
        /// </summary>
        public bool PackageWeekendMon { get; set; }

        public bool PackageWeekendTue { get; set; }

        public bool PackageWeekendWeb { get; set; }

        public bool PackageWeekendThu { get; set; }

        public bool PackageWeekendFri { get; set; }

        public bool PackageWeekendSat { get; set; }

        public bool PackageWeekendSun { get; set; }

        public new CustomerPackage Clone()
        {
            return (CustomerPackage)this.MemberwiseClone();
        }

        object ICloneable.Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
