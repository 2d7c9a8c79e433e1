/*
 * Bundles the client's file list and the UpdateComposer string so UpdateServiceClient can
 * Bois-serialize both into one request argument.
 */
using System.Collections.Generic;
using Valmetor.WebSignIn.Controllers.Models;

namespace Valmetor.WebSignIn.Controllers.Service
{
    /// <summary>
    /// Arguments of CompareFileToUpdate / CompareFileToUpdateLauncher
    /// </summary>
    public class CompareFileToUpdateRequest
    {
        public List<FileObjectModel> ListFileClient { get; set; }
        public string UpdateComposer { get; set; }
    }
}
