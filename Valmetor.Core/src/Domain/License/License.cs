/*
 * Maps table ellatra_license: three key text columns limited to 2000, 500 and 2000 characters,
 * plus the integer DateCheckRequired.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Valmetor.Core.Domain.License
{
    [Table("ellatra_license")]
    [DataContract]
    public class License : BaseEntity
    {
        [StringLength(2000)]
        public string Key1 { get; set; }

        [StringLength(500)]
        public string Key2 { get; set; }

        [StringLength(2000)]
        public string Key3 { get; set; }

        public int DateCheckRequired { get; set; }
    }
}
