namespace Valmetor.WebSignIn.Controllers.Models
{
    /// <summary>
    /// Keep the explicit numbers stable: Error is -1, and Warning is 0, so an unset value reads as
    /// Warning.
    /// </summary>
    public enum ResponseCode
    {
        /// <summary>
        /// خطا
        /// </summary>
        Error = -1,
        /// <summary>
        /// اخطار
        /// </summary>
        Warning = 0,
        /// <summary>
        /// موفق
        /// </summary>
        Success = 1,
        /// <summary>
        /// نشست نامعتبر
        /// </summary>
        InvalidSession = 2,
        /// <summary>
        /// اطلاع رسانی
        /// </summary>
        Information = 3,
        /// <summary>
        /// ورژن اپلیکیشن مورد نظر با ورژن ای پی آی متناسب نیست
        /// </summary>
        VersionMismatch = 4
    }
}
