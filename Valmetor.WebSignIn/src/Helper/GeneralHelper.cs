using System;
using System.IO;
using System.Security.Cryptography;

namespace Valmetor.WebSignIn.Controllers.Helper
{
    public static class GeneralHelper
    {
        /// <summary>
        /// MD5 of the file's bytes as lowercase hex; the update server compares it with its own copy.
        /// </summary>
        public static string GetHashFromFile(string path)
        {
            using (var md5 = MD5.Create())
            using (var stream = File.OpenRead(path))
            {
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", string.Empty).ToLowerInvariant();
            }
        }
    }
}
