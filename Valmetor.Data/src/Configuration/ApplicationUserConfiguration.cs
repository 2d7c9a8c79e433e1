/*
 * Entity Framework mapping for ApplicationUser's relation to its profile info.
 */
using System.Data.Entity.ModelConfiguration;
using Valmetor.Core.Domain.User;

namespace Valmetor.Data.Configuration
{
    public class ApplicationUserConfiguration : EntityTypeConfiguration<ApplicationUser>
    {
        public ApplicationUserConfiguration()
        {
            // A user may have no profile, but each profile requires a user, and EF6 reuses that
            // user's key as the profile's key.
            HasOptional(s => s.ProfileInfo).WithRequired(ad => ad.ApplicationUser);
        }
    }
}
