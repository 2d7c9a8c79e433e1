/*
 * An Exception subclass that only passes its message to the base constructor.
 */
using System;

namespace Valmetor.Core.Utilities
{
    public class SmtpResponseException : Exception
    {
        public SmtpResponseException(string message) : base(message)
        {
        }
    }
}
