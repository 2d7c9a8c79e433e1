/*
 * Maps a dated row of employee turn totals, with the turn, service and ticket sums kept as
 * decimal. Clone copies memberwise, so a clone points at the same Employee object as the original.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Valmetor.Core.Domain.Employees
{
    [DataContract]
    [Table("ellatra_employee_turn")]
    public class EmployeeTurn : BaseEntity, ICloneable<EmployeeTurn>
    {
        #region Ctors
        public EmployeeTurn()
        {

        }
        #endregion

        #region Properties

        public int? EmployeeID { get; set; }
        public decimal TotalTurn { get; set; }
        public decimal TotalService { get; set; }
        public decimal TotalTicket { get; set; }
        public DateTime Date { get; set; }

        /// <summary>
        /// The ForeignKey attribute binds this navigation to the nullable EmployeeID above.
        /// </summary>
        [ForeignKey("EmployeeID")]
        public virtual Employee Employee { get; set; }      

        #endregion

        public EmployeeTurn Clone()
        {
            return (EmployeeTurn)this.MemberwiseClone();
        }

        object System.ICloneable.Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
