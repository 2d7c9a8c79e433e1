// Stand-in for the remote update server: serves a folder of files on 127.0.0.1 on the routes of UpdateServiceDomain.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Mono.Unix;
using Mono.Unix.Native;
using Newtonsoft.Json;
using Valmetor.WebSignIn.Controllers.Helper;
using Valmetor.WebSignIn.Controllers.Models;
using Valmetor.WebSignIn.Controllers.Models.API;
using Valmetor.WebSignIn.Controllers.Service;

namespace UpdateServer
{
    // Wire format (same as the site's HttpClientAPI/UpdateServiceClient):
    //   POST http://127.0.0.1:<port>/api/UpdateServiceSignIn/<action>, body = JSON ELLATRARequestData,
    //   Params = Bois(arguments); answer = JSON ELLATRAResponse, ResponseData = Bois(ResponseData<T>).
    //   CompareFileToUpdate(Launcher): arguments CompareFileToUpdateRequest, T = List<FileObjectModel>
    //     (client files whose MD5 differs from the folder's file of the same name, Action "M").
    //   GetFile: argument string file name, T = byte[] holding Bois(file bytes).
    internal static class Program
    {
        private static readonly string RoutePrefix = string.Format(UpdateServiceDomain.UpdateServiceRouteFormat, "");

        private static int Main(string[] args)
        {
            int port;
            if (args.Length != 2 || !Directory.Exists(args[0]) || !int.TryParse(args[1], out port))
            {
                Console.Error.WriteLine("usage: mono UpdateServer.exe <folder> <port>");
                return 2;
            }

            var folder = Path.GetFullPath(args[0]);
            var signals = new[] { new UnixSignal(Signum.SIGINT), new UnixSignal(Signum.SIGTERM) };
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() => Serve(listener, folder)) { IsBackground = true }.Start();
            Console.WriteLine("UpdateServer listening on http://127.0.0.1:" + port + "/ serving " + folder);

            UnixSignal.WaitAny(signals);
            listener.Stop();
            listener.Close();
            Console.WriteLine("UpdateServer stopped");
            return 0;
        }

        private static void Serve(HttpListener listener, string folder)
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return; // listener stopped
                }

                ThreadPool.QueueUserWorkItem(_ => Handle(context, folder));
            }
        }

        private static void Handle(HttpListenerContext context, string folder)
        {
            try
            {
                var path = context.Request.Url.AbsolutePath.TrimStart('/');
                if (!path.StartsWith(RoutePrefix, StringComparison.OrdinalIgnoreCase))
                {
                    Write(context, 404, "text/plain", "Not found");
                    return;
                }

                if (context.Request.HttpMethod != "POST")
                {
                    Write(context, 405, "text/plain", "POST only");
                    return;
                }

                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                var request = JsonConvert.DeserializeObject<ELLATRARequestData>(body) ?? new ELLATRARequestData();

                var action = path.Substring(RoutePrefix.Length).TrimEnd('/');
                byte[] data;
                if (action.Equals(UpdateServiceDomain.UpdateService_CompareFileToUpdate, StringComparison.OrdinalIgnoreCase)
                    || action.Equals(UpdateServiceDomain.UpdateService_CompareFileToUpdateLauncher, StringComparison.OrdinalIgnoreCase))
                {
                    data = SerializerHelper.SerializeBois(CompareFileToUpdate(folder, SerializerHelper.DeserializeBois<CompareFileToUpdateRequest>(request.Params)));
                }
                else if (action.Equals(UpdateServiceDomain.UpdateService_GetFile, StringComparison.OrdinalIgnoreCase))
                {
                    data = SerializerHelper.SerializeBois(GetFile(folder, SerializerHelper.DeserializeBois<string>(request.Params)));
                }
                else
                {
                    Write(context, 404, "text/plain", "Not found");
                    return;
                }

                var response = new ELLATRAResponse { ResponseData = data, ResponseMessage = "OK", ResponseStatus = HttpStatusCode.OK };
                Write(context, 200, "application/json", JsonConvert.SerializeObject(response));
            }
            catch (Exception e)
            {
                try { Write(context, 500, "text/plain", e.Message); } catch (Exception) { }
            }
        }

        private static ResponseData<List<FileObjectModel>> CompareFileToUpdate(string folder, CompareFileToUpdateRequest request)
        {
            var result = new List<FileObjectModel>();
            foreach (var file in (request == null ? null : request.ListFileClient) ?? new List<FileObjectModel>())
            {
                var serverPath = FilePath(folder, file == null ? null : file.FileName);
                if (serverPath == null) continue;

                var hash = GeneralHelper.GetHashFromFile(serverPath);
                if (string.Equals(hash, file.CheckSumValue, StringComparison.OrdinalIgnoreCase)) continue;

                result.Add(new FileObjectModel { FileName = file.FileName, Size = new FileInfo(serverPath).Length, CheckSumValue = hash, Action = "M" });
            }

            return new ResponseData<List<FileObjectModel>> { Code = ResponseCode.Success, Data = result };
        }

        private static ResponseData<byte[]> GetFile(string folder, string fileName)
        {
            var serverPath = FilePath(folder, fileName);
            if (serverPath == null)
            {
                return new ResponseData<byte[]> { Code = ResponseCode.Error, Message = "File not found" };
            }

            return new ResponseData<byte[]> { Code = ResponseCode.Success, Data = SerializerHelper.SerializeBois(File.ReadAllBytes(serverPath)) };
        }

        // The folder's file of that name, or null; names with a directory part are refused.
        private static string FilePath(string folder, string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || fileName.IndexOfAny(new[] { '/', '\\' }) >= 0) return null;
            var path = Path.Combine(folder, fileName);
            return File.Exists(path) ? path : null;
        }

        private static void Write(HttpListenerContext context, int status, string contentType, string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType + "; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
