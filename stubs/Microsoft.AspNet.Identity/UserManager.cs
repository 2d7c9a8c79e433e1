// Stand-in for Microsoft.AspNet.Identity (see IdentityDbContext.cs): a claims identity of the
// user's id and name, nothing more.
using System.Security.Claims;
using System.Threading.Tasks;
using Microsoft.AspNet.Identity.EntityFramework;

namespace Microsoft.AspNet.Identity
{
    public static class DefaultAuthenticationTypes
    {
        public const string ApplicationCookie = "ApplicationCookie";
    }

    public class UserManager<TUser> where TUser : IdentityUser
    {
        public virtual Task<ClaimsIdentity> CreateIdentityAsync(TUser user, string authenticationType)
        {
            // Only id and name claims here; the library also adds identity-provider,
            // security-stamp and role claims from its store.
            var identity = new ClaimsIdentity(authenticationType);
            identity.AddClaim(new Claim(ClaimTypes.NameIdentifier, user.Id));
            identity.AddClaim(new Claim(ClaimTypes.Name, user.UserName ?? string.Empty));
            return Task.FromResult(identity);
        }
    }
}
