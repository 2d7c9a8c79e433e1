/*
 * Sends email through ISendMailRepository after replacing placeholder keys in the subject and
 * body, and builds SMTP settings from config entries. The parameterless DoConfig reads every
 * config_smtp entry for the fixed site main and language vn in one query. It fills an EmailAccount
 * from those entries and asks the repository for an SmtpClient, which callers can then pass to the
 * send methods. The send overloads differ in single or many recipients, an attachment file and
 * threaded dispatch, but each applies the same key-to-value substitution first.
 */
using System.Collections.Generic;
using System.Net.Mail;
using Valmetor.Core;
using Valmetor.Core.Data;
using Valmetor.Core.Domain.Configs;
using Valmetor.Core.Domain.Messages;
using Valmetor.Repositories.Configs;
using System.Linq;
using System;
using Valmetor.Repositories.Email;

namespace Valmetor.Services.Email
{
    /// <summary>
    /// Service gửi mail
    /// </summary>
    public class SendMailService : ServiceBase<ISendMailRepository, Config>, ISendMailService
    {
        #region Fields

        private readonly ISendMailRepository _paramRepository;

        #endregion

        #region Ctor

        /// <summary>
        /// Initializes a new instance of the service class.
        /// </summary>
        /// <param name="paramRepository">The repository.</param>
        /// <param name="uOW">Unit of work.</param>
        public SendMailService(ISendMailRepository paramRepository, IUnitOfWork uOW) : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;
        }

        #endregion

        #region Properties
        /// <summary>
        /// Fixed site and language used by DoConfig when it reads SMTP settings.
        /// </summary>
        public string Site
        {
            get { return "main"; }
        }
        public string Lang
        {
            get { return "vn"; }
        }
        #endregion

        #region Methods

        public virtual SmtpClient DoConfig(string host, int port, bool ssl, string username, string password, bool useDefaultCredentials)
        {
           return _paramRepository.doConfig(host,port,ssl,username,password,useDefaultCredentials);
        }
        public virtual SmtpClientView DoConfig()
        {
            string site = Site;
            string lang = Lang;
            // One query loads every key that begins with config_smtp, which also covers
            // config_smtp_email and config_smtp_email_send. Each GetContent call below receives
            // this list.
            var listAll = GetList(i => i.Key.StartsWith("config_smtp") && i.Site.Equals(site) && i.Lang.Equals(lang)).ToList();
            // Port goes through ToInt. EnableSsl and UseDefaultCredentials are true only when the
            // stored text equals lowercase true exactly, so True or 1 both give false.
            var account = new EmailAccount
            {
                Host = _paramRepository.GetContent("config_smtp_server", site, lang, listAll),
                Username = _paramRepository.GetContent("config_smtp_username", site, lang, listAll),
                Password = _paramRepository.GetContent("config_smtp_pass", site, lang, listAll),
                Port = _paramRepository.GetContent("config_smtp_port", site, lang, listAll).ToInt(),
                EnableSsl = _paramRepository.GetContent("config_smtp_ssl", site, lang, listAll).Equals("true"),
                UseDefaultCredentials = _paramRepository.GetContent("config_smtp_usedefaultcredentials", site, lang, listAll).Equals("true"),
                DisplayName = _paramRepository.GetContent("config_smtp_name", site, lang, listAll),
            };
            var emailSend = _paramRepository.GetContent("config_smtp_email_send", site, lang, listAll);
            var emailReceive = _paramRepository.GetContent("config_smtp_email", site, lang, listAll);
            // The client is built from the same account values, so the returned view and its
            // SmtpClient match.
            return new SmtpClientView()
            {
                EmailSend = emailSend,
                EmailReceive = emailReceive,
                Account = account,
                SmtpClient = DoConfig(account.Host, account.Port, account.EnableSsl, account.Username, account.Password, account.UseDefaultCredentials)
            };
        }
        public virtual bool SendMail(string from, string name, string to, string subject, string body, List<KeyValuePair<string, string>> param = null, SmtpClient smtp = null)
        {
            // Each pair replaces every occurrence of its key, in list order: with key {name} and
            // value An, subject Hi {name} becomes Hi An. A later key can match text that an
            // earlier value inserted. A null param leaves the subject and body unchanged.
            if (param != null)
            {
                foreach (var item in param)
                {
                    subject = subject.Replace(item.Key, item.Value);
                    body = body.Replace(item.Key, item.Value);
                }
            }
            return _paramRepository.SendMail( from,  name,  to,  subject,  body,smtp);
        }

       
        public virtual bool SendMail(string from, string name, string to, string subject, string body, string file, List<KeyValuePair<string, string>> param = null, SmtpClient smtp = null)
        {
            if (param != null)
            {
                foreach (var item in param)
                {
                    subject = subject.Replace(item.Key, item.Value);
                    body = body.Replace(item.Key, item.Value);
                }
            }
            return _paramRepository.SendMail(from,  name,  to,  subject,  body,  file, smtp);
        }

        public virtual string SendMailWithThread(string from, string name, string to, string subject, string body, List<KeyValuePair<string, string>> param = null, SmtpClient smtp = null)
        {
            if (param != null)
            {
                foreach (var item in param)
                {
                    subject = subject.Replace(item.Key, item.Value);
                    body = body.Replace(item.Key, item.Value);
                }
            }

            // Same substitution as SendMail, but returns the repository's string result instead of
            // a bool.
            return _paramRepository.SendMailWithThread(from, name, to, subject, body, smtp);

        }

        public virtual string SendMailsWithThread(string from, string name, List<string> to, string subject, List<string> body,List<KeyValuePair<string, string>> param,
          SmtpClient smtp = null)
        {
            // param is iterated without a null check here, so callers must pass a list, which may
            // be empty. Replacements overwrite the elements of the caller's body list in place.
            foreach (var item in param)
            {
                subject = subject.Replace(item.Key, item.Value);
                for (var index = 0; index < body.Count; index++)
                {
                    body[index] = body[index].Replace(item.Key, item.Value);
                }
            }
            return _paramRepository.SendMailsWithThread(from, name, to, subject, body, smtp);
        }

        public virtual string SendMailsWithThread(string from, string name, List<string> to, string subject, string body, List<KeyValuePair<string, string>> param, SmtpClient smtp = null)
        {
            foreach (var item in param)
            {
                subject = subject.Replace(item.Key, item.Value);
                body = body.Replace(item.Key, item.Value);
            }
            // Adds one copy of the finished body per recipient, so listBody lines up with to by
            // index; an empty to gives an empty list.
            var listBody = new List<string>();
            foreach (var item in to)
            {
                listBody.Add(body);
            }

            return _paramRepository.SendMailsWithThread(from, name, to, subject, listBody, smtp);
        }
        #endregion

    }

    /// <summary>
    /// Bundles the sender and receiver addresses, the account read from config and the SmtpClient
    /// built from it, as DoConfig returns them.
    /// </summary>
    public class SmtpClientView
    {
        public string EmailSend { get; set; }
        public string EmailReceive { get; set; }
        public EmailAccount Account { get; set; }
        public SmtpClient SmtpClient { get; set; }
    }
}
