/*
 * Returns the cached value of type T for a key, or else calls acquire and caches any non-null
 * result with the given dependency and expirations.
 */
using System;
using System.Web;
using System.Web.Caching;

namespace Valmetor.Core.Caching
{
    /// <summary>
    /// Cache-aside over the process-wide ASP.NET cache, so every instance sees the same entries.
    /// </summary>
    public class InMemoryCache
    {
        public T Get<T>(string key, CacheDependency dependency, DateTime absoluteExpiration, TimeSpan slidingExpiration, Func<T> acquire)
        {
            var cached = HttpRuntime.Cache.Get(key);
            // A missing entry and an entry of another type both fall through to acquire.
            if (cached is T)
                return (T)cached;
            var value = acquire();
            // A null result is not stored, so acquire runs again on the next call.
            if (value != null)
                HttpRuntime.Cache.Insert(key, value, dependency, absoluteExpiration, slidingExpiration);
            return value;
        }

        public void Clear(string key)
        {
            HttpRuntime.Cache.Remove(key);
        }
    }
}
