using System;
using System.IO;

namespace Valmetor.Core.Utilities
{
    /// <summary>
    /// Files under the application's root folder (the site root when hosted).
    /// </summary>
    public static class DirFile
    {
        public static string GetRootPath(string relativePath)
        {
            var path = relativePath.TrimStart('~', '/', '\\').Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
        }

        /// <summary>
        /// The whole text of the file, or "" when it does not exist.
        /// </summary>
        public static string ReadFile(string fileName)
        {
            var path = GetRootPath(fileName);
            return File.Exists(path) ? File.ReadAllText(path) : string.Empty;
        }
    }
}
