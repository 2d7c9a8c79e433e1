using Valmetor.WebSignIn.Controllers.Models.Extension;
using System;

namespace Valmetor.WebSignIn.Controllers.Models.API
{
    /// <summary>
    /// مقدار دهی پارامترهایی که می خواهیم به زیرسیستمهای دیگر ارسال شود
    /// </summary>
    [Serializable]
    public class ELLATRARequest
    {
        public ELLATRAVersion Version { get; set; }
        public string AppName { get; set; }
        public string AppId { get; set; }
        /// <summary>
        /// Signature is carried beside RequestData rather than inside it.
        /// </summary>
        public string Signature { get; set; }
        /// <summary>
        /// Params is raw bytes, so this type imposes no structure on the parameters.
        /// </summary>
        public ELLATRARequestData RequestData { get; set; }
    }

    /// <summary>
    /// اطلاعات request
    /// </summary>
    [Serializable]
    public class ELLATRARequestData
    {
        /// <summary>
        /// پارامترها
        /// </summary>
        public byte[] Params { get; set; }
    }

}
