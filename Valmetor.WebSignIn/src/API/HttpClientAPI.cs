using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Valmetor.WebSignIn.Controllers.Helper;
using Valmetor.WebSignIn.Controllers.Models.API;

namespace Valmetor.WebSignIn.Controllers.API
{
    /// <summary>
    /// Posts an ELLATRARequestData as JSON and reads the ELLATRAResponse back as JSON.
    /// Every await uses ConfigureAwait(false), so callers may block on the task from an MVC action.
    /// </summary>
    public class HttpClientAPI : IHttpClientAPI
    {
        private static readonly HttpClient Client = new HttpClient();

        public string Saltkey { get; set; }
        public bool IsNoneEncrypt { get; set; }

        public async Task<ELLATRAResponse> PostAsync(string url, ELLATRARequestData requestData)
        {
            using (var content = new StringContent(SerializerHelper.SerializeJSON(requestData), Encoding.UTF8, "application/json"))
            using (var response = await Client.PostAsync(url, content).ConfigureAwait(false))
            {
                var body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                {
                    return new ELLATRAResponse { ResponseStatus = response.StatusCode, ResponseMessage = body };
                }

                return SerializerHelper.DeserializeJSON<ELLATRAResponse>(body);
            }
        }
    }
}
