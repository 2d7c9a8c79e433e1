/*
 * Maps table ellatra_expense; EmployeeID is nullable, so an expense need not name an employee.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Valmetor.Core.Domain.Expensies
{
    [Table("ellatra_expense")]
    [DataContract]
    public class Expense : BaseEntity
    {
        public int? EmployeeID { get; set; }
    }
}
