/*
 * Holds one profile row per user in ellatra_user_profile_info, keyed by the same UserId as its
 * ApplicationUser, so profile and user form a one-to-one pair. Personal, contact and location
 * fields sit beside creation and update stamps and optional store and employee links. Nothing in
 * the class fills these values itself.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Valmetor.Core.Domain.User
{
    [DataContract]
    [Table("ellatra_user_profile_info")]
    public class UserProfileInfo
    {
        public UserProfileInfo()
        {
        }

        /// <summary>
        /// Because UserId is both the primary key and the foreign key, it must match an existing
        /// ApplicationUser, and each user can have at most one profile.
        /// </summary>
        [Key]
        [StringLength(128)]
        [ForeignKey("ApplicationUser")]
        public string UserId { get; set; }

        public virtual ApplicationUser ApplicationUser { get; set; }

        #region Final Master

        [StringLength(255)]
        public string FirstName { get; set; }

        [StringLength(255)]
        public string LastName { get; set; }

        [StringLength(255)]
        public String FullName { get; set; }

        [StringLength(255)]
        public String DisplayName { get; set; }

        public Gender Gender { get; set; }

        public DateTime? BirthDay { get; set; }

        [StringLength(255)]
        public string IDCard { get; set; }

        [MaxLength]
        [Column(TypeName = "NText")]
        public string Address { get; set; }

        /// <summary>
        /// Unlike on the address entity, these three are non-nullable, so an unset value is stored
        /// as 0 rather than NULL.
        /// </summary>
        public Int32 Citi { get; set; }

        public Int32 Ward { get; set; }

        public Int32 District { get; set; }

        [StringLength(255)]
        public string Mobile { get; set; }

        [StringLength(255)]
        public string Yahoo { get; set; }

        [StringLength(255)]
        public string Skype { get; set; }

        [StringLength(100)]
        public string Facebook { get; set; }

        [StringLength(100)]
        public string GPlus { get; set; }

        [MaxLength]
        [Column(TypeName = "NText")]
        public String Avatar { get; set; }

        [StringLength(255)]
        public String Country { get; set; }

        [StringLength(255)]
        public String Position { get; set; }

        #endregion

        #region Current Private

        /// <summary>
        /// Both stamps stay null unless the caller sets them.
        /// </summary>
        public DateTime? CreatedDate { get; set; }
        public DateTime? UpdatedDate { get; set; }

        public Int32? StoreID {get;set;}

        public Int32? EmployeeID { get; set; }
        #endregion

        #region Old default

        [Column(TypeName = "NText")]
        public String Description { get; set; }

        #endregion
    }
}
