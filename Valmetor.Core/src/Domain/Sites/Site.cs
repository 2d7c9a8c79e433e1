/*
 * Maps table ellatra_site; its key and audit columns come from BaseEntity.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Valmetor.Core.Domain.Sites
{
    [Table("ellatra_site")]
    [DataContract]
    public class Site : BaseEntity
    {
    }
}
