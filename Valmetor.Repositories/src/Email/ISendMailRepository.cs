/*
 * Declares email sending through System.Net.Mail alongside Config lookups. It inherits
 * IRepositoryBase<Config> rather than IRepository.
 */
using System.Collections.Generic;
using System.Linq;
using Valmetor.Core.Domain.Configs;
using Valmetor.Data;
using System.Net.Mail;

namespace Valmetor.Repositories.Email
{
    public interface ISendMailRepository : IRepositoryBase<Config>
    {
        Config Find(string key);
        string GetContent(string key);
        string GetContent(string key, string site, string lang, List<Config> listAll);
        /// <summary>
        /// Takes host, port, ssl and credential settings and returns an SmtpClient. Each send
        /// method below takes an SmtpClient as its last argument.
        /// </summary>
        SmtpClient doConfig(string host, int port, bool ssl, string username, string password, bool useDefaultCredentials);
        bool SendMail(string from, string name, string to, string subject, string body, SmtpClient smtpConfig);
        bool SendMail(string from, string name, string to, string subject, string body, string file, SmtpClient smtpConfig);
        /// <summary>
        /// The threaded variants return a string, while the plain SendMail overloads return bool.
        /// </summary>
        string SendMailWithThread(string SendFrom, string FromName, string SendTo, string Subject, string Body, SmtpClient smtpConfig);
        string SendMailsWithThread(string SendFrom, string FromName, List<string> SendTo, string Subject, List<string> Body, SmtpClient smtpConfig);
    }
}
