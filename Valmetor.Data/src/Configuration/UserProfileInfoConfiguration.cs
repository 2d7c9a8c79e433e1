/*
 * Entity Framework configuration for UserProfileInfo that adds no rules of its own, so conventions
 * and ApplicationUser's relation mapping apply.
 */
using System.Data.Entity.ModelConfiguration;
using Valmetor.Core.Domain.User;

namespace Valmetor.Data.Configuration
{
    public class UserProfileInfoConfiguration : EntityTypeConfiguration<UserProfileInfo>
    {
        public UserProfileInfoConfiguration()
        {

        }
    }
}
