using System.Collections.Generic;

namespace Valmetor.WebSignIn.Models.EntityView
{
    /// <summary>
    /// Model of Employee/GetSalary: the payrolls and the store's cash figures, formatted as currency.
    /// </summary>
    public class PayrollDisplayView
    {
        public List<PayrollView> PayrollViews { get; set; }
        public string TotalCash { get; set; }
        public string RemainingCash { get; set; }
        public string RemainingTotal { get; set; }
    }
}
