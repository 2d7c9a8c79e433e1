/*
 * Maps a row of the employee history table: nullable links to an employee and an appointment,
 * turn-related booleans and optional timestamps, a Module tag and a Note. Both Clone methods
 * return a shallow memberwise copy, so a copy shares any reference it holds with the original.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Valmetor.Core.Domain.Employees
{
    [DataContract]
    [Table("ellatra_employee_history")]
    public class EmployeeHistory : BaseEntity, ICloneable<EmployeeHistory>
    {
        public EmployeeHistory()
		{

		}
        public int? EmployeeID { get; set; }
        public int? AppointID { get; set; }

        public DateTime? TurnIn { get; set; }

        public bool TurnWork { get; set; }
        public DateTime? TurnWorkTime { get; set; }
        public bool TurnOut { get; set; }
        public DateTime? TurnOutTime { get; set; }
        public DateTime? TurnAvailable { get; set; }

        public bool TurnRequest { get; set; }

        public DateTime? TurnKeepTime { get; set; }

        [StringLength(20)]
        public string Module { get; set; }

        /// <summary>
        /// Note has no length limit, while StringLength validation holds Module to 20 characters.
        /// </summary>
        [Column(TypeName = "ntext")]
        [MaxLength]
        public string Note { get; set; }        

        public EmployeeHistory Clone()
        {
            return (EmployeeHistory)this.MemberwiseClone();
        }

        object System.ICloneable.Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
