/*
 * Every public call Bois-serializes its arguments and passes them with a route action to Post.
 * Post sends one request, blocks on it and Bois-deserializes the payload into the caller's
 * ResponseData<T>. The base URL and the HTTP client are fixed in the constructor and shared by all
 * calls, so a missing setting shows up on each call rather than at construction.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using Valmetor.WebSignIn.Controllers.API;
using Valmetor.WebSignIn.Controllers.Helper;
using Valmetor.WebSignIn.Controllers.Models;
using Valmetor.WebSignIn.Controllers.Models.API;

namespace Valmetor.WebSignIn.Controllers.Service
{
    /// <summary>
    /// Client of the update server whose base URL is the appSettings key "UpdateServiceUrl".
    /// Arguments go Bois-serialized in ELLATRARequestData.Params; ELLATRAResponse.ResponseData is a
    /// Bois-serialized ResponseData&lt;T&gt;. Failures come back as ResponseCode.Error.
    /// </summary>
    public class UpdateServiceClient : IUpdateServiceClient
    {
        private const string UpdateServiceUrlKey = "UpdateServiceUrl";
        private readonly IHttpClientAPI _httpClientApi;
        private readonly string _baseUrl;

        public UpdateServiceClient()
        {
            _httpClientApi = new HttpClientAPI();
            _baseUrl = ConfigurationManager.AppSettings[UpdateServiceUrlKey];
        }

        /// <summary>
        /// Data is the Bois-serialized byte[] of the file.
        /// </summary>
        public ResponseData<byte[]> GetFile(string fileName)
        {
            return Post<byte[]>(UpdateServiceDomain.UpdateService_GetFile, SerializerHelper.SerializeBois(fileName));
        }

        public ResponseData<List<FileObjectModel>> CompareFileToUpdate(List<FileObjectModel> listFileClient, string updateComposer)
        {
            return Post<List<FileObjectModel>>(UpdateServiceDomain.UpdateService_CompareFileToUpdate,
                SerializerHelper.SerializeBois(new CompareFileToUpdateRequest { ListFileClient = listFileClient, UpdateComposer = updateComposer }));
        }

        /// <summary>
        /// Sends the same request shape as CompareFileToUpdate; only the route action differs.
        /// </summary>
        public ResponseData<List<FileObjectModel>> CompareFileToUpdateLauncher(List<FileObjectModel> listFileClient, string updateComposer)
        {
            return Post<List<FileObjectModel>>(UpdateServiceDomain.UpdateService_CompareFileToUpdateLauncher,
                SerializerHelper.SerializeBois(new CompareFileToUpdateRequest { ListFileClient = listFileClient, UpdateComposer = updateComposer }));
        }

        private ResponseData<T> Post<T>(string action, byte[] args)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(_baseUrl))
                {
                    return new ResponseData<T> { Code = ResponseCode.Error, Message = "appSettings key " + UpdateServiceUrlKey + " is not set" };
                }

                var url = _baseUrl.TrimEnd('/') + "/" + string.Format(UpdateServiceDomain.UpdateServiceRouteFormat, action);
                // GetAwaiter().GetResult() blocks the caller until the post completes and rethrows
                // its exception unwrapped, which the catch below turns into an Error result.
                var response = _httpClientApi.PostAsync(url, new ELLATRARequestData { Params = args }).GetAwaiter().GetResult();

                // A null reply, any status other than 200 OK, or a null payload counts as failure;
                // the message is "No response" only for a null reply and otherwise the server's
                // ResponseMessage.
                if (response == null || response.ResponseStatus != HttpStatusCode.OK || response.ResponseData == null)
                {
                    return new ResponseData<T> { Code = ResponseCode.Error, Message = response == null ? "No response" : response.ResponseMessage };
                }

                // A payload that deserializes to null also becomes an Error result, so every path
                // returns a non-null ResponseData.
                return SerializerHelper.DeserializeBois<ResponseData<T>>(response.ResponseData)
                       ?? new ResponseData<T> { Code = ResponseCode.Error, Message = "Empty response" };
            }
            catch (Exception exc)
            {
                return new ResponseData<T> { Code = ResponseCode.Error, Message = exc.Message };
            }
        }
    }
}
