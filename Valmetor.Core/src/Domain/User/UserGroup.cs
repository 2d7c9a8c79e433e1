/*
 * Entity for a named user group stored in ellatra_user_group, with a sort Order, an Active flag
 * and an optional StoreID. It can be shallow-copied through Clone.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Valmetor.Core.Domain.User
{
    [DataContract]
    [Table("ellatra_user_group")]
    public class UserGroup : BaseEntity, ICloneable<UserGroup>
    {
        public String Name { get; set; }
        [Column(TypeName = "NText")]
        public String Description { get; set; }
        public Int32 Order { get; set; }
        public Boolean Active { get; set; }
        public Int32? StoreID { get; set; }

        #region ICloneable<UserGroup> Members

        /// <summary>
        /// MemberwiseClone copies fields shallowly, so any reference-typed members are shared
        /// between the original and the copy.
        /// </summary>
        public UserGroup Clone()
        {
            return (UserGroup)base.MemberwiseClone();
        }

        Object ICloneable.Clone()
        {
            return base.MemberwiseClone();
        }

        #endregion
    }
}
