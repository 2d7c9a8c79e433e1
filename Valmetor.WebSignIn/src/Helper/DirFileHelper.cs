using System.IO;
using Valmetor.Core.Utilities;

namespace Valmetor.WebSignIn
{
    public static class DirFileHelper
    {
        /// <summary>
        /// Overwrites the file at a "~/" path of the site root, the folder the data layer reads
        /// settings.txt from.
        /// </summary>
        public static void SaveFile(string content, string virtualPath)
        {
            File.WriteAllText(DirFile.GetRootPath(virtualPath), content);
        }
    }
}
