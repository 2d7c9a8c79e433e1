/*
 * Maps a user's postal address to the ellatra_user_address table through Entity Framework data
 * annotations. UserId is not the key, so several rows can belong to one user, and Default is a
 * per-row flag that nothing here limits to one row per user.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Valmetor.Core.Domain.User
{
    [DataContract]
    [Table("ellatra_user_address")]
    public class UserAddress
    {
        /// <summary>
        /// Only this member carries DataMember, so DataContractSerializer writes just Id. The
        /// database assigns its value on insert.
        /// </summary>
        [DataMember]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Int32 Id { get; set; }

        [Required]
        [StringLength(128)]
        public string UserId { get; set; }

        [StringLength(255)]
        public string Name { get; set; }

        public string Salutation { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        [StringLength(255)]
        public string Type { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public Int32? Citi { get; set; }

        public Int32? District { get; set; }

        public Int32? Ward { get; set; }

        public string ZipCode { get; set; }

        public string ProvinceState { get; set; }

        public string Phone { get; set; }

        public Boolean Default { get; set; }
    }
}
