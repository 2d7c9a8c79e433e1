/*
 * Extends EmployeeTurn with a virtual Employee property that has no NotMapped attribute.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Valmetor.Core.Domain.Orders;

namespace Valmetor.Core.Domain.Employees
{
    public class EmployeeTurnApi : EmployeeTurn
    {
        public virtual Employee Employee { get; set; }
    }
}
