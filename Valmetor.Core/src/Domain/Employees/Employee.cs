/*
 * Defines the employee row: names with ...Number variants and ordering ints, contact and identity
 * fields, a Password string and ApplicationUserID, product and role ids as text, turn tracking,
 * pay settings, weekly working days and hours, and display colors. All members are settable
 * properties, and the only methods are the two Clone overloads, both returning a shallow
 * MemberwiseClone.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Valmetor.Core.Domain.Employees
{
    /// <summary>
    /// Maps to table ellatra_employee. Under [DataContract], DataContractSerializer writes only members
    /// marked [DataMember], and no property declared here carries that mark.
    /// </summary>
    [DataContract]
    [Table("ellatra_employee")]
    public class Employee : BaseEntity, ICloneable<Employee>, ICloneable
    {
        public Employee()
        {
        }

        [StringLength(250)]
        public string FullName { get; set; }

        [StringLength(250)]
        public string FirstName { get; set; }

        [StringLength(250)]
        public string LastName { get; set; }

        [StringLength(250)]
        public string NickName { get; set; }

        public string FirstNameNumber { get; set; }

        public string LastNameNumber { get; set; }

        public string FullNameNumber { get; set; }

        public string NickNameNumber { get; set; }

        /// <summary>
        /// OrderFirstName and OrderNickName are ints kept apart from the name text; nothing here
        /// derives them from the names.
        /// </summary>
        public int OrderFirstName { get; set; }

        public int OrderNickName { get; set; }

        [StringLength(50)]
        public string Code { get; set; }

        [StringLength(250)]
        public string Email { get; set; }

        /// <summary>
        /// Marked [MaxLength] and ntext, so unlike the names capped at 250 characters, Path has no
        /// fixed length limit.
        /// </summary>
        [Column(TypeName = "ntext")]
        [MaxLength]
        public string Path { get; set; }

        [StringLength(50)]
        public string IDCard { get; set; }

        [StringLength(50)]
        public string SSN { get; set; }

        /// <summary>
        /// An ordinary string property limited to 250 characters; this class stores whatever value
        /// it is given, unchanged.
        /// </summary>
        [StringLength(250)]
        public string Password { get; set; }

        public DateTime? DOB { get; set; }

        public DateTime? DateStart { get; set; }

        public int Gender { get; set; }

        [StringLength(100)]
        public string Mobile { get; set; }

        [StringLength(250)]
        public string Address { get; set; }

        [StringLength(250)]
        public string City { get; set; }

        [StringLength(50)]
        public string State { get; set; }

        [StringLength(50)]
        public string Zip { get; set; }

        [StringLength(100)]
        public string Phone { get; set; }

        //Type = Service, ...
        [StringLength(100)]
        public string Type { get; set; }

        /// <summary>
        /// PIDs and RoleIDs hold ids as unbounded text; this class never parses them, so their
        /// format is set by the code that writes them.
        /// </summary>
        public string PIDs { get; set; }

        public string RoleIDs { get; set; }

        public bool Manager { get; set; }

        public bool Owner { get; set; }

        public bool ByHour { get; set; }

        public bool ClockIn { get; set; }

        public bool NoSignIn { get; set; }

        /// <summary>
        /// The turn members are nullable DateTimes, nullable ints TurnNo and TurnCurrent, and
        /// independent bool flags; no method here updates them together, so code that advances an
        /// employee's turn must set each one it relies on.
        /// </summary>
        public DateTime? ClockInFirst { get; set; }

        public DateTime? TurnIn { get; set; }

        public DateTime? TurnAvailable { get; set; }

        public bool TurnRequest { get; set; }

        public DateTime? TurnKeepTime { get; set; }

        public DateTime? TurnKeepTimeStart { get; set; }

        public int? TurnNo { get; set; }

        public int? TurnCurrent { get; set; }

        public bool TurnWork { get; set; }

        public bool TurnOut { get; set; }

        public DateTime? TurnOutTime { get; set; }

        public DateTime? TurnWorkTime { get; set; }

        /// <summary>
        /// Pay settings are decimal rates and amounts with bool switches beside them, and
        /// SalaryByType is free text; this class only holds these values and computes nothing from
        /// them.
        /// </summary>
        public decimal ProductBonusPercent { get; set; }

        public decimal SalaryPercent { get; set; }

        public string SalaryByType { get; set; }

        public decimal SalaryCash { get; set; }

        public decimal SalaryCheck { get; set; }

        public decimal SalaryBonus { get; set; }

        public bool SalaryPercentCredit { get; set; }

        public decimal TipPercent { get; set; }

        public bool TipPercentCash { get; set; }

        public bool TipPercentCheck { get; set; }

        public decimal SalaryHour { get; set; }

        public bool SalaryHourComisson { get; set; }

        public decimal SalaryDay { get; set; }

        public bool SalaryDayComission { get; set; }

        /// <summary>
        /// WorkMonday through WorkSunday are one flag per day, and the matching HourXStart and
        /// HourXEnd strings below hold that day's times as text; they are neither parsed nor
        /// checked against the flags here.
        /// </summary>
        public bool WorkMonday { get; set; }

        public bool WorkTuesday { get; set; }

        public bool WorkWednesday { get; set; }

        public bool WorkThursday { get; set; }

        public bool WorkFriday { get; set; }

        public bool WorkSaturday { get; set; }

        public bool WorkSunday { get; set; }

        public string HourMondayStart { get; set; }
        public string HourMondayEnd { get; set; }

        public string HourTuesdayStart { get; set; }
        public string HourTuesdayEnd { get; set; }

        public string HourWednesdayStart { get; set; }
        public string HourWednesdayEnd { get; set; }

        public string HourThursdayStart { get; set; }
        public string HourThursdayEnd { get; set; }

        public string HourFridayStart { get; set; }
        public string HourFridayEnd { get; set; }

        public string HourSaturdayStart { get; set; }
        public string HourSaturdayEnd { get; set; }

        public string HourSundayStart { get; set; }
        public string HourSundayEnd { get; set; }

        [Column(TypeName = "NText")]
        public string Description { get; set; }

        public int? UserGroupID { get; set; }

        public int? PositionID { get; set; }

        [StringLength(128)]
        public string ApplicationUserID { get; set; }

        public bool Locked { get; set; }

        /// <summary>
        /// Locked and Deleted are plain flags; setting Deleted only stores true and does not remove
        /// the row.
        /// </summary>
        public bool Deleted { get; set; }

        [StringLength(50)]
        public string BackgroundColor { get; set; }

        [StringLength(50)]
        public string ForeColor { get; set; }

        public new Employee Clone()
        {
            return (Employee)this.MemberwiseClone();
        }

        object ICloneable.Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
