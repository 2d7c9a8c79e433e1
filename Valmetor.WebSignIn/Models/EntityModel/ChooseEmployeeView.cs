using System.Collections.Generic;
using Valmetor.Core.Domain.Employees;

namespace Valmetor.WebSignIn.Models.EntityModel
{
    /// <summary>
    /// Model of Service/Employees: the technicians who do the chosen services today.
    /// </summary>
    public class ChooseEmployeeView
    {
        public List<Employee> Employees { get; set; }
    }
}
