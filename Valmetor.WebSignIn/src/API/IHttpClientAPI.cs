/*
 * Contract for posting request data to a URL and awaiting an ELLATRAResponse; implementations also
 * expose settable Saltkey and IsNoneEncrypt values.
 */
using Valmetor.WebSignIn.Controllers.Models.API;
using System.Threading.Tasks;

namespace Valmetor.WebSignIn.Controllers.API
{
    public interface IHttpClientAPI
    {
        Task<ELLATRAResponse> PostAsync(string url, ELLATRARequestData requestData);
        string Saltkey { get; set; }
        bool IsNoneEncrypt { get; set; }
    }
}
