using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Valmetor.Core.Domain.Messages
{
    /// <summary>
    /// A notice for the store's screens: a sign-in ("signin"), a log line ("log") or an error
    /// ("error"), told apart by Url. LinkID holds the id of the row it is about.
    /// </summary>
    [Table("ellatra_message")]
    [DataContract]
    public class Message : BaseEntity
    {
        [StringLength(255)]
        public string Name { get; set; }

        [StringLength(255)]
        public string Url { get; set; }

        public string Content { get; set; }

        public int LinkID { get; set; }

        [StringLength(128)]
        public string SendByID { get; set; }
    }
}
