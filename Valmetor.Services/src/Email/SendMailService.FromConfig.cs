/*
 * Builds SMTP clients from stored configuration and sends HTML, UTF-8 mail through them. The
 * parameterless DoConfig reads host, port, SSL, user name, receiver address, password and
 * default-credential flag for Globals.Site and Globals.Lang, and the six-argument DoConfig turns
 * those values into an SmtpClient. Both SendMail overloads fill placeholders and build the
 * message. When no client is passed, they call the two DoConfig methods in that order to get one.
 * The threaded variants start one thread that calls SendMail and swallow every failure inside it,
 * so their return value only reports whether the thread could be started.
 */
using System;
using System.Collections.Generic;
using Valmetor.Core.Domain.Configs;
using Valmetor.Core.Data;
using Valmetor.Repositories.Configs;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using System.Text;

namespace Valmetor.Services.Email
{
    /// <summary>
    /// Works over Config records because every SMTP setting comes from the config repository.
    /// </summary>
    public interface ISendMailService : IService<Config>
    {
        SmtpClientView DoConfig();
        SmtpClient DoConfig(string host, int port, bool ssl, string username, string password, bool useDefaultCredentials);
        bool SendMail(string from, string name, string to, string subject, string body,
            List<KeyValuePair<string, string>> param = null, SmtpClient smtpConfig = null);
        bool SendMail(string from, string name, string to, string subject, string body, string file,
            List<KeyValuePair<string, string>> param = null, SmtpClient smtpConfig = null);
        string SendMailWithThread(string SendFrom, string FromName, string SendTo, string Subject, string Body,
            List<KeyValuePair<string, string>> param = null, SmtpClient smtpConfig = null);
        string SendMailsWithThread(string SendFrom, string FromName, List<string> SendTo, string Subject, List<string> Body,
            List<KeyValuePair<string, string>> param = null, SmtpClient smtpConfig = null);
        string SendMailsWithThread(string SendFrom, string FromName, List<string> SendTo, string Subject, string Body,
            List<KeyValuePair<string, string>> param = null, SmtpClient smtpConfig = null);
    }

    public class SendMailService : ServiceBase<IConfigRepository, Config>, ISendMailService
    {
        private readonly IConfigRepository _paramRepository;
        public SendMailService(IConfigRepository paramRepository, IUnitOfWork uOW) : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;
        }

        /// <summary>
        /// Each value is read from the repository on every call, so a changed setting takes effect
        /// on the next send that passes no client.
        /// </summary>
        public SmtpClientView DoConfig()
        {
            var host = _paramRepository.GetContent(ConfigCode.CONFIG_KEY_SMTP_HOST, Globals.Site, Globals.Lang).ToString();
            var port = _paramRepository.GetContent(ConfigCode.CONFIG_KEY_SMTP_PORT, Globals.Site, Globals.Lang).ToInt();
            // SSL is on only when the stored text, lowercased, is exactly "true". "True" gives
            // true, while "1" or "yes" give false. The default-credentials flag below follows the
            // same rule.
            var ssl = _paramRepository.GetContent(ConfigCode.CONFIG_KEY_SMTP_SSL, Globals.Site, Globals.Lang).ToString().ToLower().Equals("true");
            var userName = _paramRepository.GetContent(ConfigCode.CONFIG_KEY_SMTP_USERNAME, Globals.Site, Globals.Lang).ToString();
            var email = _paramRepository.GetContent(ConfigCode.CONFIG_KEY_EMAIL_RECEIVER, Globals.Site, Globals.Lang).ToString();
            // The password is kept as stored; the other DoConfig passes it through DeCode when it
            // builds the credential.
            var password = _paramRepository.GetContent(ConfigCode.CONFIG_KEY_SMTP_PASSWORD, Globals.Site, Globals.Lang);
            var useDefaultCredentials = _paramRepository.GetContent(ConfigCode.CONFIG_KEY_SMTP_DEFAULT, Globals.Site, Globals.Lang).ToString().ToLower().Equals("true");

            return new SmtpClientView
            {
                host = host,
                port = port,
                useSSL = ssl,
                sender = userName,
                password = password,
                email = email,
                useDefaultCredentials = useDefaultCredentials
            };
        }


        /// <summary>
        /// Builds a client only from the values passed in; no setting is read here.
        /// </summary>
        public SmtpClient DoConfig(
            string host,
            int port,
            bool ssl,
            string username,
            string password,
            bool useDefaultCredentials)
        {
            var smtpClient = new SmtpClient
            {
                Host = host,
                Port = port,
                EnableSsl = ssl,
                UseDefaultCredentials = useDefaultCredentials
            };
            // Credentials are set only when both user name and password are non-empty; otherwise
            // the client keeps whatever UseDefaultCredentials selected. The password goes through
            // DeCode, so it must be given in the stored form, as SendMail does with the value from
            // the parameterless DoConfig.
            if (!string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(password))
                smtpClient.Credentials = new NetworkCredential(username, password.DeCode());
            return smtpClient;
        }

        /// <summary>
        /// Placeholders are filled from param before sending. from is the sender address and name
        /// its display name; from stands for the name too when name is "".
        /// </summary>
        public bool SendMail(string from, string name, string to, string subject, string body, 
            List<KeyValuePair<string, string>> param = null, SmtpClient smtpConfig = null)
        {
            if (param != null)
                body = Globals.FormatTextEmailParam(body, param);
            // Only the empty string is replaced; a null name is passed on unchanged.
            if (name == "") name = from;
            using (var message = new MailMessage(from, to, subject, body))
            {
                // The constructor sets only the sender address, so From is replaced to add the
                // display name.
                message.From = new MailAddress(from, name);
                message.BodyEncoding = Encoding.UTF8;
                message.IsBodyHtml = true;
                // smtpConfig is a local parameter. A client built here does not reach the caller,
                // so every call without a client reads the configuration again.
                if (smtpConfig == null)
                {
                    var config = DoConfig();
                    smtpConfig = DoConfig(config.host, config.port, config.useSSL, config.sender, config.password, config.useDefaultCredentials);
                }
                smtpConfig.Send(message);
            }
            // True comes back whenever Send did not throw; failures reach the caller as
            // exceptions, never as false.
            return true;
        }

        public bool SendMail(string from,
            string name,
            string to,
            string subject,
            string body,
            string file,
            List<KeyValuePair<string, string>> param = null,
            SmtpClient smtpConfig = null)
        {
            if (param != null)
                body = Globals.FormatTextEmailParam(body, param);
            // The sender is defaulted before the display name, so when both are empty, both end up
            // as ConstFrontEnd.domainNoTag.
            if (from == "") from = ConstFrontEnd.domainNoTag;
            if (name == "") name = from;
            // Disposing the message closes its attachment's file.
            using (var message = new MailMessage())
            {
                message.From = new MailAddress(from, name);
                message.To.Add(to);
                message.Subject = subject;
                message.BodyEncoding = Encoding.UTF8;
                message.Priority = MailPriority.Normal;
                message.IsBodyHtml = true;
                // Replies go to the sender address, without the display name.
                message.ReplyToList.Add(new MailAddress(from));
                message.Body = body;
                // An empty path, or one that does not exist on disk, is skipped silently, and the
                // message is still sent without an attachment.
                if (!string.IsNullOrEmpty(file))
                {
                    if (System.IO.File.Exists(file))
                    {
                        var attachment = new Attachment(file);
                        message.Attachments.Add(attachment);
                    }
                }
                if (smtpConfig == null)
                {
                    var config = DoConfig();
                    smtpConfig = DoConfig(config.host, config.port, config.useSSL, config.sender, config.password, config.useDefaultCredentials);
                }
                smtpConfig.Send(message);
            }
            return true;
        }


        /// <summary>
        /// Returns at once. An empty string means the thread was started, not that the mail was
        /// sent.
        /// </summary>
        public string SendMailWithThread(string SendFrom, string FromName, string SendTo, string Subject, string Body,
            List<KeyValuePair<string, string>> param = null, SmtpClient smtpConfig = null)
        {
            var value = "";
            try
            {
                System.Threading.Thread mailThread;
                // new Thread creates a foreground thread by default, so the process keeps running
                // until the send finishes.
                mailThread = new System.Threading.Thread(delegate ()
                {
                    // A failure ends this thread only; left unhandled it would end the process.
                    try
                    {
                        SendMail(SendFrom, FromName, SendTo, Subject, Body, param, smtpConfig);
                    }
                    catch
                    {
                    }
                });
                mailThread.Start();
            }
            catch (Exception Ex)
            {
                // Only failures in creating or starting the thread reach here; send errors are
                // swallowed inside the thread.
                value = Ex.Message;
            }
            return value;
        }

        /// <summary>
        /// Sends one message per recipient on a single thread, pairing SendTo[i] with Body[i].
        /// </summary>
        public string SendMailsWithThread(string SendFrom, string FromName, List<string> SendTo, string Subject, List<string> Body,
            List<KeyValuePair<string, string>> param = null, SmtpClient smtpConfig = null)
        {
            var value = "";
            try
            {
                System.Threading.Thread mailThread;
                mailThread = new System.Threading.Thread(delegate ()
                {
                    // i tracks the position in SendTo so that each recipient gets the body at the
                    // same index.
                    var i = 0;
                    // The try wraps the whole loop, so the first failure ends it and later
                    // recipients get nothing. Example: SendTo [a, b, c] with Body [x, y] sends x
                    // to a and y to b. Body[2] then throws, and c is skipped without notice.
                    try
                    {
                        foreach (var item in SendTo)
                        {
                            SendMail(SendFrom, FromName, item, Subject, Body[i], param, smtpConfig);
                            i++;
                        }
                    }
                    catch
                    {
                    }
                });
                mailThread.Start();
            }
            catch (Exception Ex)
            {
                value = Ex.Message;
            }
            return value;
        }

        /// <summary>
        /// Sends the same body to each address in SendTo, one after another on one thread. As with
        /// the overload above, the first failed send stops the rest.
        /// </summary>
        public string SendMailsWithThread(string SendFrom, string FromName, List<string> SendTo, string Subject, string Body,
            List<KeyValuePair<string, string>> param = null, SmtpClient smtpConfig = null)
        {
            var value = "";
            try
            {
                System.Threading.Thread mailThread;
                mailThread = new System.Threading.Thread(delegate ()
                {
                    try
                    {
                        foreach (var item in SendTo)
                        {
                            SendMail(SendFrom, FromName, item, Subject, Body, param, smtpConfig);
                        }
                    }
                    catch
                    {
                    }
                });
                mailThread.Start();
            }
            catch (Exception Ex)
            {
                value = Ex.Message;
            }
            return value;
        }
    }
}
