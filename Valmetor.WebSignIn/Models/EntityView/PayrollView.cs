/*
 * Data holder for a payroll: period bounds, text labels, decimal money figures and a list of
 * per-day details. Its only logic is giving Details an empty list.
 */
using System;
using System.Collections.Generic;
using Valmetor.Core.Domain.Employees;

namespace Valmetor.WebSignIn.Models.EntityView
{
    /// <summary>
    /// Payroll of one employee for a period (Employee/GetSalary).
    /// </summary>
    public class PayrollView
    {
        public PayrollView()
        {
            // Starts Details empty, so a new payroll can be iterated or added to without a null
            // check; the setter can still replace the list.
            Details = new List<PayrollDetailView>();
        }

        public DateTime From { get; set; }
        public DateTime End { get; set; }
        /// <summary>
        /// TotalDay, TotalHour and PayrollDate are kept as text, while the money fields below stay
        /// decimals, unlike the currency strings of PayrollDetailView.
        /// </summary>
        public string TotalDay { get; set; }
        public string TotalHour { get; set; }
        public Employee Employee { get; set; }
        public int EmployeeID { get; set; }
        public string EmployeeName { get; set; }
        public decimal TotalService { get; set; }
        public decimal TransferCredit { get; set; }
        public decimal TotalCost { get; set; }
        public decimal Refund { get; set; }
        public decimal TotalAfterCost { get; set; }
        public decimal SalaryPercent { get; set; }
        public decimal Salary { get; set; }
        public decimal TotalDiscount { get; set; }
        public decimal MinSalaryDayHour { get; set; }
        public decimal TotalTips { get; set; }
        public decimal TipPercent { get; set; }
        public decimal TipsEarned { get; set; }
        public decimal TipsBonus { get; set; }
        public decimal TipsCheck { get; set; }
        public decimal ProductBonus { get; set; }
        public decimal CheckPercent { get; set; }
        public decimal CheckAmount { get; set; }
        public decimal BonusAmount { get; set; }
        public decimal Total { get; set; }
        public string PayrollDate { get; set; }
        public List<PayrollDetailView> Details { get; set; }
        public string PrinterReceipt { get; set; }
    }
}
