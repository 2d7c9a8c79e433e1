/*
 * Maps one row of ellatra_role_details: a required RoleID paired with Group, Name, Module,
 * Controller and Action text and a set of independent bool flags.
 */
using Valmetor.Core.Domain;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
namespace Valmetor.Core.Domain.User
{
    [Table("ellatra_role_details")]
    [DataContract]
    public class RoleDetail
    {
        [Key]
        [Required]
        public int Id { get; set; }
        /// <summary>
        /// Required makes the column NOT NULL and fails validation on null or empty text, since
        /// RequiredAttribute rejects empty strings by default.
        /// </summary>
        [Required]
        public string RoleID { get; set; }
        public string Group { get; set; }
        public string Name { get; set; }
        public int Index { get; set; }
        public int Module { get; set; }
        public bool Price { get; set; }
        public bool Print { get; set; }
        public bool Import { get; set; }
        public bool Export { get; set; }
        public bool Create { get; set; }
        public bool Read { get; set; }
        public bool Update { get; set; }
        public bool Delete { get; set; }
        public bool CreatePublic { get; set; }
        public bool UpdatePublic { get; set; }
        public bool DeletePublic { get; set; }
        public bool Employees { get; set; }
        [StringLength(100)]
        public string Controller { get; set; }
        [StringLength(100)]
        public string ActionName { get; set; }
        [StringLength(100)]
        public string Type { get; set; }
        [StringLength(100)]
        public string Action { get; set; }
    }
}
