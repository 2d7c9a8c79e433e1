// Stand-in for the remote update server: minimal copies of the wire DTOs of the site's UpdateServiceClient.
using System.Collections.Generic;
using System.Net;

namespace UpdateServer
{
    public enum ResponseCode
    {
        Error = -1,
        Warning = 0,
        Success = 1,
        InvalidSession = 2,
        Information = 3,
        VersionMismatch = 4
    }

    public class ResponseData<T>
    {
        public T Data { get; set; }
        public string Message { get; set; }
        public ResponseCode Code { get; set; }
    }

    public class FileObjectModel
    {
        public string FileName { get; set; }
        public byte[] BinaryContent { get; set; }
        public long Size { get; set; }
        public string CheckSumValue { get; set; }
        public string Action { get; set; }
    }

    public class CompareFileToUpdateRequest
    {
        public List<FileObjectModel> ListFileClient { get; set; }
        public string UpdateComposer { get; set; }
    }

    public class ELLATRARequestData
    {
        public byte[] Params { get; set; }
    }

    public class ELLATRAResponse
    {
        public byte[] ResponseData { get; set; }
        public string ResponseMessage { get; set; }
        public HttpStatusCode ResponseStatus { get; set; }
    }

    public static class UpdateServiceDomain
    {
        public const string RoutePrefix = "api/UpdateServiceSignIn/";
        public const string CompareFileToUpdate = "CompareFileToUpdate";
        public const string CompareFileToUpdateLauncher = "CompareFileToUpdateLauncher";
        public const string GetFile = "GetFile";
    }
}
