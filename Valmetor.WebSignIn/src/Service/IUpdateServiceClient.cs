/*
 * Declares a client contract whose three members each return ResponseData: one wraps a named
 * file's bytes, two take a client file list plus a string and wrap a file list.
 */
using System.Collections.Generic;
using Valmetor.WebSignIn.Controllers.Models;

namespace Valmetor.WebSignIn.Controllers.Service
{
    public interface IUpdateServiceClient
    {
        ResponseData<byte[]> GetFile(string fileName);
        ResponseData<List<FileObjectModel>> CompareFileToUpdate(List<FileObjectModel> listFileClient, string updateComposer);
        ResponseData<List<FileObjectModel>> CompareFileToUpdateLauncher(List<FileObjectModel> listFileClient, string updateComposer);
    }
}
