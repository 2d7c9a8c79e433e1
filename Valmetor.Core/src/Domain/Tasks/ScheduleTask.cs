/*
 * Maps a scheduled task row with name, alias and type strings, Enabled and IsHidden flags, an
 * optional DateReminder and a LastError text. Both Clone methods return a shallow memberwise copy.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Valmetor.Core.Domain.Tasks
{
    /// <summary>
    /// Schedule task
    /// </summary>
    [DataContract]
    [Table("ellatra_schedule_task")]
    public class ScheduleTask : BaseEntity, ICloneable<ScheduleTask>
    {
        /// <summary>
        /// Gets or sets the name
        /// </summary>
        [StringLength(255)]
        public string Name { get; set; }
        [StringLength(255)]
        public string Alias { get; set; }
        [StringLength(100)]
        public string Type { get; set; }

        /// <summary>
        /// Enabled and IsHidden are independent flags, and nothing here ties one to the other.
        /// </summary>
        public bool Enabled { get; set; }
        public DateTime? DateReminder { get; set; }
        /// <summary>
        /// StringLength caps LastError at 255 characters, so a longer error message fails
        /// validation unless it is shortened before saving.
        /// </summary>
        [StringLength(255)]
        public string LastError { get; set; }
        public bool IsHidden { get; set; }

        /// <summary>
        /// Creates a copy of this instance
        /// </summary>
        /// <returns></returns>
        public ScheduleTask Clone()
        {
            return (ScheduleTask)this.MemberwiseClone();
        }

        object System.ICloneable.Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
