using System;

namespace Valmetor.WebSignIn.Models.EntityView
{
    /// <summary>
    /// One day of a payroll (Employee/GetSalary); the amounts are formatted as currency.
    /// </summary>
    public class PayrollDetailView
    {
        public string DayOfWeek { get; set; }
        public string DayOfWeekShort { get; set; }
        public DateTime Date { get; set; }
        public string Tip { get; set; }
        public string TotalNoTip { get; set; }
        public string Total { get; set; }
    }
}
