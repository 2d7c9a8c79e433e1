/*
 * Holds one payroll summary row: the StartDate to EndDate period, eight decimal totals and an
 * optional EmployeeID. Its base list names only the non-generic ICloneable, so the typed Clone is
 * an ordinary public method, while the explicit ICloneable.Clone returns the same shallow copy as
 * object.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using Valmetor.Core.Domain.Employees;

namespace Valmetor.Core.Domain.Reports
{
    [Table("ellatra_report_payroll_salary")]
    [DataContract]
    public class ReportPayrollSalary : BaseEntity, ICloneable
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Each total is an independent stored value; none is computed from another here.
        /// </summary>
        public decimal TotalService { get; set; }
        public decimal TotalProduct { get; set; }
        public decimal TotalCheck { get; set; }
        public decimal TotalBonus { get; set; }
        public decimal TotalPaid { get; set; }
        public decimal TotalCheckPay { get; set; }
        public decimal TotalBonusPay { get; set; }
        public decimal TotalPay { get; set; }

        public int? EmployeeID { get; set; }
        public ReportPayrollSalary Clone()
        {
            return (ReportPayrollSalary)this.MemberwiseClone();
        }

        object System.ICloneable.Clone()
        {
            return this.MemberwiseClone();
        }
    }

}
