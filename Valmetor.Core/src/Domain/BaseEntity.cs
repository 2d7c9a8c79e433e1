/*
 * Common base of the mapped entities: Id is the key and the only member here marked as a
 * DataMember. The audit dates are nullable, and the user ids are strings of at most 128
 * characters.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Valmetor.Core.Domain
{
    /// <summary>
    /// Key and audit columns that every ellatra_* table carries.
    /// </summary>
    [DataContract]
    public abstract class BaseEntity
    {
        [Key]
        [DataMember]
        public int Id { get; set; }

        public DateTime? CreatedDate { get; set; }

        public DateTime? UpdatedDate { get; set; }

        [StringLength(128)]
        public string CreatedByID { get; set; }

        [StringLength(128)]
        public string UpdatedByID { get; set; }
    }

    public interface ICloneable<T> : ICloneable
    {
        /// <summary>
        /// Hides the object-returning Clone with a typed one.
        /// </summary>
        new T Clone();
    }

    public enum State
    {
    }
}
