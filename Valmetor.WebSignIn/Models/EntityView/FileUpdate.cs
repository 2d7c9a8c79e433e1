/*
 * Holds a path and a file name as two separate strings.
 */
namespace Valmetor.WebSignIn.Models.EntityView
{
    public class FileUpdate
    {
        public string Path { get; set; }
        public string FileName { get; set; }
    }
}
