/*
 * Extends ASP.NET Identity's IdentityUser with Guid and LastActivity columns and builds the user's
 * claims identity for cookie sign-in.
 */
using System.Data.Entity;
using System.Data.Common;
using System.Threading.Tasks;
using Microsoft.AspNet.Identity;
using Microsoft.AspNet.Identity.EntityFramework;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Valmetor.Core.Domain.User
{
    /// <summary>
    /// Entity Framework maps this Identity user to the ellatra_users table instead of the default
    /// Identity table name.
    /// </summary>
    [Table("ellatra_users")]
    [DataContract]
    public class ApplicationUser : IdentityUser
    {
        public ApplicationUser() { }
        /// <summary>
        /// Delegates to the UserManager, which builds the ClaimsIdentity with the ApplicationCookie
        /// authentication type that cookie sign-in expects. Any claim added to userIdentity before
        /// the return goes to the caller with it.
        /// </summary>
        public async Task<System.Security.Claims.ClaimsIdentity> GenerateUserIdentityAsync(UserManager<ApplicationUser> manager)
	    {
	        var userIdentity = await manager.CreateIdentityAsync(this, DefaultAuthenticationTypes.ApplicationCookie);
	        return userIdentity;
	    }
        
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string Guid { get; set; }
        public System.DateTime LastActivity { get; set; }
    }
}
