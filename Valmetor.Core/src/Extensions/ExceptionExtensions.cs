using System;
using System.Collections.Generic;

namespace Valmetor
{
    public static class ExceptionExtensions
    {
        /// <summary>
        /// The messages of the exception and of all its inner exceptions, outermost first.
        /// </summary>
        public static string ToAllMessages(this Exception ex)
        {
            var messages = new List<string>();
            for (var e = ex; e != null; e = e.InnerException)
                messages.Add(e.Message);
            return string.Join(" ", messages);
        }
    }

    public static class Error
    {
        public static Exception Application(string message, params object[] args)
        {
            return new ApplicationException(args.Length == 0 ? message : string.Format(message, args));
        }
    }
}
