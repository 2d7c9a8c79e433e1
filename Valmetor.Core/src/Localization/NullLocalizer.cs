/*
 * Supplies one shared Localizer that does no translation: it formats the text with any arguments
 * and wraps the result.
 */
namespace Valmetor.Core.Localization
{
    public static class NullLocalizer
    {
        private static readonly Localizer s_instance;

        static NullLocalizer()
        {
            s_instance = (format, args) => new LocalizedString(args != null && args.Length != 0
                ? string.Format(format, args)
                : format);
        }

        public static Localizer Instance => s_instance;
    }
}
