using System;

namespace Valmetor.WebSignIn.Controllers.Models.Extension
{
    /// <summary>
    /// API version of a request
    /// </summary>
    [Serializable]
    public enum ELLATRAVersion
    {
        V1 = 1
    }
}
