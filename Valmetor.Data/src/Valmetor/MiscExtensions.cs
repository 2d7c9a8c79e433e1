/*
 * Reports whether a query provider's runtime type has exactly the full name given below, matching
 * by string.
 */
using System.Linq;
using System.Linq.Expressions;

namespace Valmetor
{
    public static class MiscExtensions
    {
        public static bool IsEntityFrameworkProvider(this IQueryProvider provider)
        {
            return provider.GetType().FullName == "System.Data.Objects.ELinq.ObjectQueryProvider";
        }
    }
}
