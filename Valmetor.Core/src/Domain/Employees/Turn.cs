/*
 * Stores a turn row in table ellatra_turn: a nullable check-in time and employee id plus two ints,
 * ToTurn and TurnValue, which this class only holds; Clone returns a shallow copy.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Valmetor.Core.Domain.Employees
{
    [DataContract]
    [Table("ellatra_turn")]
    public class Turn : BaseEntity, ICloneable<Turn>, ICloneable
    {
        public Turn()
        {
        }

        public DateTime? CheckIn { get; set; }

        public int? EmployeeID { get; set; }

        public int ToTurn { get; set; }

        public int TurnValue { get; set; }

        public new Turn Clone()
        {
            return (Turn)this.MemberwiseClone();
        }

        object ICloneable.Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
