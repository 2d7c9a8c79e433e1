using Valmetor.WebSignIn.Controllers.Models.Extension;
using System;
using System.Net;

namespace Valmetor.WebSignIn.Controllers.Models.API
{
    /// <summary>
    /// مقدار دهی خروجی که می خواهیم به زیرسیستم دیگر بازگشت داده شود
    /// </summary>
    [Serializable]
    public class ELLATRAResponse
    {
        /// <summary>
        /// خروجی
        /// </summary>
        public byte[] ResponseData { get; set; }
        /// <summary>
        /// نتیجه
        /// </summary>
        public string ResponseMessage { get; set; }
        /// <summary>
        /// وضعیت
        /// </summary>
        public HttpStatusCode ResponseStatus { get; set; }
    }
}
