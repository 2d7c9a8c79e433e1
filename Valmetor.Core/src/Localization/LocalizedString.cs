/*
 * Wraps a text together with an optional hint and format arguments, and converts implicitly to and
 * from string so it can stand in for plain text. Equality and hashing use only the text, so two
 * instances with the same text but different hints or arguments are equal.
 */
using System;

namespace Valmetor.Core.Localization
{
    [Serializable]
    public class LocalizedString
    {
        private readonly string _localized;
        private readonly string _textHint;
        private readonly object[] _args;

        public LocalizedString(string localized)
        {
            _localized = localized;
        }

        public LocalizedString(string localized, string textHint, object[] args)
        {
            _localized = localized;
            _textHint = textHint;
            _args = args;
        }

        public static LocalizedString TextOrDefault(string text, LocalizedString defaultValue)
        {
            // Null and empty text both give back defaultValue, which may itself be null.
            return string.IsNullOrEmpty(text) ? defaultValue : new LocalizedString(text);
        }

        public string TextHint => _textHint;

        public object[] Args => _args;

        public string Text => _localized;

        public static implicit operator string(LocalizedString obj)
        {
            // Reads Text on obj, so converting a null LocalizedString throws.
            return obj.Text;
        }

        public static implicit operator LocalizedString(string obj)
        {
            return new LocalizedString(obj);
        }

        public override string ToString()
        {
            return _localized;
        }

        public string ToHtmlString()
        {
            return _localized;
        }

        public override int GetHashCode()
        {
            var hash = 0;
            // Null text hashes to 0, which agrees with Equals treating two null texts as equal.
            if (_localized != null) hash ^= _localized.GetHashCode();
            return hash;
        }

        public override bool Equals(object obj)
        {
            // Comparing exact runtime types means an instance never equals an instance of a
            // derived class.
            if ((obj == null) || (obj.GetType() != GetType())) return false;

            var that = (LocalizedString)obj;

            return string.Equals(_localized, that._localized);
        }
    }
}
