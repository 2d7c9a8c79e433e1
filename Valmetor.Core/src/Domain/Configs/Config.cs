using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Valmetor.Core.Domain.Configs
{
    /// <summary>
    /// One setting of a site and language; Content holds text or HTML.
    /// </summary>
    [Table("ellatra_config")]
    [DataContract]
    public class Config : BaseEntity
    {
        [StringLength(255)]
        public string Key { get; set; }

        public string Content { get; set; }

        [StringLength(50)]
        public string Site { get; set; }

        [StringLength(50)]
        public string Lang { get; set; }
    }
}
