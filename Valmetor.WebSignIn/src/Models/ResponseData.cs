/*
 * Holds a generic reply envelope that pairs a payload with a message and a ResponseCode, a model
 * describing a file, and route constants for the UpdateServiceSignIn API.
 */
using Valmetor.WebSignIn.Controllers.Models;

namespace Valmetor.WebSignIn.Controllers.Models
{
    public class ResponseData<T>
    {
        public T Data { get; set; }
        public string Message { get; set; }
        public ResponseCode Code { get; set; }
        public ResponseData()
        { }
    }   

    public class FileObjectModel
    {
        public FileObjectModel()
        {
        }

        public string FileName { get; set; }
        public byte[] BinaryContent { get; set; }
        public long Size { get; set; }
        public string CheckSumValue { get; set; }

        public string Action { get; set; }
    }

    public class UpdateServiceDomain
    {
        private const string ApiVersion = "api";
        private const string BaseController = "UpdateServiceSignIn";
        /// <summary>
        /// Expands to "api/UpdateServiceSignIn/{action}", a route template with an action
        /// placeholder.
        /// </summary>
        public const string UpdateServiceRoutePrefix = ApiVersion + "/" + BaseController + "/{action}";
        /// <summary>
        /// Passing UpdateService_GetFile to string.Format with this yields
        /// "api/UpdateServiceSignIn/GetFile".
        /// </summary>
        public const string UpdateServiceRouteFormat = ApiVersion + "/" + BaseController + "/{0}";

        public const string UpdateService_CompareFileToUpdate = "CompareFileToUpdate";
        public const string UpdateService_CompareFileToUpdateLauncher = "CompareFileToUpdateLauncher";
        public const string UpdateService_GetFile = "GetFile";
    }
}
