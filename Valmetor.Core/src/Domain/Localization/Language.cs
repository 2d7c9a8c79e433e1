/*
 * Maps a language row: Name, Alias and Culture each capped at 50 characters and Path at 255, plus
 * a sort Order, a Status and a BackEnd flag. The typed Clone and the object-returning
 * ICloneable.Clone produce the same shallow memberwise copy.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Valmetor.Core.Domain.Localization
{
    [DataContract]
    [Table("ellatra_language")]
    public class Language : BaseEntity, ICloneable<Language>
    {
        public Language()
		{

		}
        [StringLength(50)]
        public string Name { get; set; }
        [StringLength(50)]
        public string Alias { get; set; }
        [StringLength(50)]
        public string Culture { get; set; }
        public int Order { get; set; }
        [StringLength(255)]
        public string Path { get; set; }
        public Status Status { get; set; }
        public bool BackEnd { get; set; }

        public Language Clone()
        {
            return (Language)this.MemberwiseClone();
        }

        object System.ICloneable.Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
