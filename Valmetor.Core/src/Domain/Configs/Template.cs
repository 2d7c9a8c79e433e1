/*
 * Maps table ellatra_template; its key and audit columns come from BaseEntity.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Valmetor.Core.Domain.Configs
{
    [Table("ellatra_template")]
    [DataContract]
    public class Template : BaseEntity
    {
    }
}
