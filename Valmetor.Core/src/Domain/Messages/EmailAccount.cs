using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Valmetor.Core.Domain.Messages
{
    /// <summary>
    /// Represents an email account
    /// </summary>
    [Table("ellatra_email_account")]
    public class EmailAccount : BaseEntity, ICloneable<EmailAccount>
    {
        /// <summary>
        /// Gets or sets the email
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Gets or sets the display name
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets the mail server host
        /// </summary>
        public string Host { get; set; }

        /// <summary>
        /// Gets or sets the mail server port
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// Gets or sets the mail server user name
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// Gets or sets the mail server password
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the mail server requires secure connection (SSL)
        /// </summary>
        public bool EnableSsl { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the mail server requires UseDefaultCredentials
        /// </summary>
        public bool UseDefaultCredentials { get; set; }

        /// <summary>
        /// Gets a display name
        /// </summary>
        public string FriendlyName
        {
            get
            {
                // When IsEmpty reports DisplayName as empty, the bare Email is returned. Otherwise
                // DisplayName "Support" and Email E give "Support (E)", formatted with the
                // invariant culture.
                if (this.DisplayName.IsEmpty())
                    return this.Email;

                return "{0} ({1})".FormatInvariant(this.DisplayName, this.Email);
            }
        }

        /// <summary>
        /// Creates a copy of this instance
        /// </summary>
        /// <returns></returns>
        public EmailAccount Clone()
        {
            // This is a shallow copy, so it carries the same Host, Username and Password strings.
            // Strings are immutable, so reassigning them on the copy does not affect the source.
            return (EmailAccount)this.MemberwiseClone();
        }

        object System.ICloneable.Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
