/*
 * Brings a fixed set of local views, scripts, styles, the site assembly and a zipped editor plugin
 * up to date from a remote update service. Index hashes the files that exist and sends that list
 * to CompareFileToUpdate, then walks the returned entries: "D" deletes the local file, while "M"
 * downloads the bytes, deserializes them and rewrites the file. A rewritten ckeditor.zip is then
 * unpacked into the plugin folder. Every outcome comes back as JSON with App (whether an update
 * was applied) and Msg, and the first failing download ends the run with files already replaced
 * left in place.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Valmetor.WebSignIn.Controllers.Helper;
using Valmetor.WebSignIn.Controllers.Models;
using Valmetor.WebSignIn.Controllers.Service;
using Valmetor.WebSignIn.Models.EntityView;

namespace Valmetor.WebSignIn.Controllers
{
    public class CheckUpdateController : Controller
    {
        /// <summary>
        /// Both fields are assigned inside Index on each request, and _listObjectModel keeps the
        /// entries returned by the server.
        /// </summary>
        private IUpdateServiceClient _remoteService;
        private List<FileObjectModel> _listObjectModel;
        public ActionResult Index()
        {

            const string updateComposer = "Valmetor.WebSignInNew";

            // Downloads open their target with FileMode.CreateNew, which needs the folder to
            // exist, so Config.cshtml can be written here even when it was never installed.
            if (!Directory.Exists(Server.MapPath("/Views/Banner/")))
                Directory.CreateDirectory(Server.MapPath("/Views/Banner/"));

            // Serves both as the report to the server and as the map from a returned file name
            // back to a local path, so each FileName must be distinct.
            var fileCheck = new List<FileUpdate>()
            {
                   new FileUpdate(){ Path = Server.MapPath("~/Views/Shared/_Layout.cshtml"), FileName= "_Layout.cshtml"},
                   new FileUpdate(){ Path = Server.MapPath("~/Views/Home/Index.cshtml"), FileName= "Index.cshtml"},
                  new FileUpdate(){ Path = Server.MapPath("~/Views/Customer/AddNewCustomer.cshtml"), FileName= "AddNewCustomer.cshtml"},
                  new FileUpdate(){ Path = Server.MapPath("~/Views/Service/Employees.cshtml"), FileName= "Employees.cshtml"},
                  new FileUpdate(){ Path = Server.MapPath("~/Views/Service/SaleItems.cshtml"), FileName= "SaleItems.cshtml"},
                  new FileUpdate(){ Path = Server.MapPath("~/Views/Banner/Config.cshtml"), FileName= "Config.cshtml"},
                  new FileUpdate(){ Path = Server.MapPath("~/Content/Scripts/data.js"), FileName= "data.js"},
                  new FileUpdate(){ Path = Server.MapPath("~/Content/Scripts/main.js"), FileName= "main.js"},
                  new FileUpdate(){ Path = Server.MapPath("~/Content/css/Site.css"), FileName= "Site.css"},
                  new FileUpdate(){ Path = Server.MapPath("~/bin/Valmetor.WebSignIn.dll"), FileName= "Valmetor.WebSignIn.dll"},
                  new FileUpdate(){ Path = Server.MapPath("~/Content/Plugins/ckeditor.zip"), FileName= "ckeditor.zip"},
            };

            // Files absent on disk are left out of the report, though they stay in the lookup
            // table.
            var fileInfos = fileCheck.Where(i => System.IO.File.Exists(i.Path)).Select(i => new System.IO.FileInfo(i.Path)).ToList();

            // None of the listed names contains "Valmetor.WebSignInNew", so every entry here is
            // tagged "C". The list goes out largest first.
            var listFileClient = fileInfos.Select(file => new FileObjectModel
            {
                FileName = file.Name,
                Size = file.Length,
                CheckSumValue = GeneralHelper.GetHashFromFile(file.FullName),
                Action = file.Name.Contains(updateComposer) ? "P" : "C"
            }).OrderByDescending(i => i.Size).ToList();

            // With nothing to hash, the server is not contacted.
            if (!listFileClient.Any())
            {
                return Json(new { App = false, Msg = "Data not found in client" }, JsonRequestBehavior.AllowGet);
            }

            _remoteService = new UpdateServiceClient();
            var dataFromServer = _remoteService.CompareFileToUpdate(listFileClient, updateComposer);


            if (dataFromServer.Code == ResponseCode.Success)
            {
                _listObjectModel = dataFromServer.Data;

                var listObject = _listObjectModel == null ? new List<FileObjectModel>() : _listObjectModel.ToList();

                // A null Data list from a successful call counts as no update.
                if (dataFromServer.Data == null || listObject.Count <= 0)
                {
                    return Json(new { App = false, Msg = "No Update" }, JsonRequestBehavior.AllowGet);
                }

                try
                {
                    var totalCount = listObject.Count();
                    if (totalCount > 0)
                    {
                        foreach (var file in listObject)
                        {
                            // This is an exact, case-sensitive name match, and a server entry with
                            // no local mapping gets null.
                            var localFile =
                                fileCheck.Where(i => i.FileName.Equals(file.FileName)).Take(1).SingleOrDefault();

                            if (file.Action.Equals("D") && localFile != null)
                            {
                                var fileInfo = new System.IO.FileInfo(localFile.Path);
                                if (fileInfo.Exists)
                                {
                                    fileInfo.Delete();
                                }
                            }

                            // Only "M" entries are downloaded; "D" entries and any other action go
                            // on to the next file here.
                            if (!file.Action.Equals("M")) continue;

                            var bytesFileGot = _remoteService.GetFile(file.FileName);

                            if (bytesFileGot.Code != ResponseCode.Success)
                            {
                                // Returns before touching this file, and files already rewritten
                                // earlier in the loop stay rewritten.
                                return Json(new { App = false, Msg = "Can not download file " + file.FileName, }, JsonRequestBehavior.AllowGet);
                            }

                            if (bytesFileGot.Data.Length == 0)
                            {
                                return Json(new { App = false, Msg = "Can not download file " + file.FileName, }, JsonRequestBehavior.AllowGet);
                            }


                            // A name with no local path is downloaded but not written anywhere.
                            if (localFile == null) continue;
                            // The old file is deleted first because CreateNew throws when the path
                            // already exists.
                            var fileDel = new System.IO.FileInfo(localFile.Path);
                            if (fileDel.Exists)
                            {
                                fileDel.Delete();
                            }

                            using (System.IO.FileStream stream = new System.IO.FileStream(localFile.Path, System.IO.FileMode.CreateNew, System.IO.FileAccess.Write))
                            {
                                using (System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream))
                                {
                                    // The payload is a serialized byte array, not the raw file, so
                                    // it is deserialized before writing.
                                    byte[] fileBytes = SerializerHelper.DeserializeBois<byte[]>(bytesFileGot.Data);
                                    writer.Write(fileBytes, 0, fileBytes.Length);
                                }
                            }

                            if (localFile.FileName == "ckeditor.zip")
                            {
                                try
                                {
                                    // Entry by entry, to overwrite the files of the earlier extraction
                                    // (ExtractToDirectory refuses them), each kept inside the folder.
                                    var plugins = Path.GetFullPath(Server.MapPath("~/Content/Plugins/")).TrimEnd('/', '\\') + Path.DirectorySeparatorChar;
                                    using (var archive = ZipFile.OpenRead(Server.MapPath("~/Content/Plugins/ckeditor.zip")))
                                    {
                                        // Entries with an empty Name are folder entries, so they
                                        // are skipped and folders are created from each file's
                                        // path instead.
                                        foreach (var entry in archive.Entries.Where(i => i.Name.Length > 0))
                                        {
                                            var target = Path.GetFullPath(Path.Combine(plugins, entry.FullName));
                                            // The root ends with a separator, so a sibling folder
                                            // such as "Plugins2" fails the prefix test. An entry
                                            // like "../x.js" resolves outside the folder and
                                            // throws, which is caught below.
                                            if (!target.StartsWith(plugins))
                                                throw new IOException("Entry outside the plugin folder: " + entry.FullName);
                                            Directory.CreateDirectory(Path.GetDirectoryName(target));
                                            entry.ExtractToFile(target, true);
                                        }
                                    }
                                }
                                catch (Exception e)
                                {
                                    // Entries extracted before the error keep their new content.
                                    return Json(new { App = false, Msg = e.ToAllMessages() }, JsonRequestBehavior.AllowGet);
                                }
                            }

                        }

                        // Reached only after every returned entry was handled.
                        return Json(new { App = true, Msg = "Update Complete" }, JsonRequestBehavior.AllowGet);

                    }

                    return Json(new { App = false, Msg = "Last Version" }, JsonRequestBehavior.AllowGet);
                }
                catch (Exception e)
                {
                    // Catches errors thrown while deleting, downloading or writing files.
                    return Json(new { App = false, Msg = e.ToAllMessages() }, JsonRequestBehavior.AllowGet);
                }



            }
            else
            {
                // Any non-success code from the comparison call lands here, before any file is
                // changed.
                return Json(new { App = false, Msg = "Unable to connect server. Please try again." }, JsonRequestBehavior.AllowGet);
            }


        }

    }


}
