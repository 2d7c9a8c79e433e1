/*
 * Bundles what one mail send needs into a single object: the SMTP client, the sender's address and
 * display name, the recipient list, the subject and the body lines.
 */
using System.Collections.Generic;
using System.Net.Mail;

namespace Valmetor.Repositories.Email
{
    internal class TaskInfo
    {
        public SmtpClient smtp;
        public string fromMail;
        public string fromName;
        public List<string> toMail;
        public string subject;
        public List<string> body;

        public TaskInfo(string fromMail, string fromName, List<string> toMail, string subject,
            List<string> body, SmtpClient smtpConfig)
        {
            // Only references are stored, so the caller's SMTP client and lists stay shared, and
            // later changes to them show through here.
            smtp = smtpConfig;
            this.fromMail = fromMail;
            this.fromName = fromName;
            this.toMail = toMail;
            this.subject = subject;
            this.body = body;
        }
    }
}
