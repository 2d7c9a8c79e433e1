/*
 * ASP.NET Identity role type that adds nothing to IdentityRole.
 */
using Microsoft.AspNet.Identity.EntityFramework;

namespace Valmetor.Core.Domain.User
{
    public class ApplicationRole : IdentityRole
    {
    }
}
