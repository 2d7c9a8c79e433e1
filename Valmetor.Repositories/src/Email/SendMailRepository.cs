/*
 * Sends email over SMTP and reads Config rows, whose Content can be looked up by key either
 * through RepositoryBase or from a list already loaded. doConfig builds an SmtpClient that the
 * caller then passes to every send method; none of those methods disposes it, so the caller owns
 * it. The synchronous SendMail overloads each build one UTF-8 HTML message, send it, and rethrow
 * any failure. The threaded variants wrap recipients and bodies in a TaskInfo and queue
 * ThreadSendMultiMail on the thread pool, returning "OK" before anything is sent. The
 * IRepositoryBase<Config> members are explicit implementations that forward to the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Valmetor.Core.Domain.Configs;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;

namespace Valmetor.Repositories.Email
{
	/// <summary>
	/// Phuong thuc giup gui email
	/// </summary>
	public class SendMailRepository : RepositoryBase<Config>,ISendMailRepository
	{
		/// <summary>
		/// Kept alongside the copy handed to the base constructor; no method in this class reads
		/// it.
		/// </summary>
		private IConnectionFactory _connectionFactory;
		public SendMailRepository(IConnectionFactory connectionFactory)
			: base(connectionFactory)
		{
			this._connectionFactory = connectionFactory;
		}

		public virtual Config Find(string key)
		{
			// Matches the "Key" column against the given value through the base lookup.
			Config item = base.FindByKey("Key", key);
			return item;
		}

		public virtual string GetContent(string key)
		{
			Config item = Find(key);
			// A missing row yields an empty string rather than null, so callers can use the result
			// directly.
			return item == null ? string.Empty : item.Content;
		}
		public virtual string GetContent(string key,string site,string lang, List<Config> listAll)
		{
			// In-memory lookup in which key, site and lang must all match exactly through Equals,
			// which is case-sensitive. The first match wins, and no match gives null, which is
			// turned into an empty string below. For example, with key "x", site "a" and lang
			// "vi", a row whose lang is "en" is skipped.
			Config item = listAll.Where(i => i.Key.Equals(key) && i.Site.Equals(site) && i.Lang.Equals(lang)).Take(1).SingleOrDefault();
			return item == null ? string.Empty : item.Content;
		}

		/// <summary>
		/// Each call builds a new client, and the credentials are always set from username and
		/// password whatever useDefaultCredentials is.
		/// </summary>
		public virtual SmtpClient doConfig(string host, int port, bool ssl, string username, string password, bool useDefaultCredentials)
		{
			SmtpClient smtp = new SmtpClient();
			smtp.Host = host;
			smtp.Port = port;
			smtp.EnableSsl = ssl;
			smtp.UseDefaultCredentials = useDefaultCredentials;
			smtp.Credentials = new NetworkCredential(username, password);
			return smtp;
		}
		public virtual bool SendMail(string from, string name, string to, string subject, string body, SmtpClient smtpConfig)
		{
			try
			{
				using (MailMessage mailMessage = new MailMessage(new MailAddress(from, name), new MailAddress(to)))
				{
					mailMessage.Subject = subject;
					mailMessage.Body = body;
					mailMessage.IsBodyHtml = true;
					mailMessage.BodyEncoding = Encoding.UTF8;
					mailMessage.SubjectEncoding = Encoding.UTF8;
					// Send blocks until the server accepts or refuses the message; on failure,
					// return true is skipped and the catch rethrows.
					smtpConfig.Send(mailMessage);
				}
				return true;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		public virtual bool SendMail(string from, string name, string to, string subject, string body, string file, SmtpClient smtp)
		{
			try
			{
				// Disposing the message closes the attachment's file, whether or not the send succeeds.
				using (MailMessage mailMessage = new MailMessage(new MailAddress(from, name), new MailAddress(to)))
				{
					mailMessage.Subject = subject;
					mailMessage.Body = body;
					mailMessage.IsBodyHtml = true;
					mailMessage.BodyEncoding = Encoding.UTF8;
					mailMessage.SubjectEncoding = Encoding.UTF8;
					//file
					Attachment data = new Attachment(file);
					System.Net.Mime.ContentDisposition disposition = data.ContentDisposition;
					// Copies the file's creation, last-write and last-access times into the
					// attachment's Content-Disposition header. The file at this path must
					// therefore exist when this runs.
					disposition.CreationDate = System.IO.File.GetCreationTime(file);
					disposition.ModificationDate = System.IO.File.GetLastWriteTime(file);
					disposition.ReadDate = System.IO.File.GetLastAccessTime(file);
					mailMessage.Attachments.Add(data);
					//send
					smtp.Send(mailMessage);
				}
				return true;
			}
			catch (Exception ex)
			{
				throw ex;
			}

		}
		/// <summary>
		/// Runs on a thread-pool thread and sends one message per entry of toMail, pairing
		/// toMail[i] with body[i]. Body must therefore hold at least as many entries as toMail:
		/// with two recipients and one body, the first message is sent and the second index throws.
		/// An empty body list sends nothing. Any exception ends the loop and is discarded by the
		/// empty catch, so the caller that queued the work never learns of it.
		/// </summary>
		private void ThreadSendMultiMail(object stateInfo)
		{

			try
			{
				TaskInfo ti = (TaskInfo)stateInfo;
				SmtpClient smtp = ti.smtp;
				if (ti.body.Count > 0)
				{
					for (int i = 0; i < ti.toMail.Count; i++)
					{
						using (MailMessage mailMessage = new MailMessage(new MailAddress(ti.fromMail, ti.fromName), new MailAddress(ti.toMail[i])))
						{
							mailMessage.Subject = ti.subject;
							mailMessage.Body = ti.body[i];
							mailMessage.IsBodyHtml = true;
							mailMessage.BodyEncoding = Encoding.UTF8;
							mailMessage.SubjectEncoding = Encoding.UTF8;
							smtp.Send(mailMessage);
						}
					}
				}
				Console.WriteLine("Hello from the thread pool.");
			}
			catch
			{

			}
		}

		public virtual string SendMailWithThread(string SendFrom, string FromName, string SendTo, string Subject, string Body, SmtpClient smtp)
		{
			try
			{


				Regex re = new Regex(@"^\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$");
				bool isValidMail = re.IsMatch(SendTo);
				if (!isValidMail)
				{
					return "Địa chỉ email không hợp lệ.";
				}
				List<string> toMail = new List<string>();
				toMail.Add(SendTo);
				List<string> bodys = new List<string>();
				bodys.Add(Body);
				TaskInfo taskInfo = new TaskInfo(SendFrom, FromName, toMail, Subject, bodys, smtp);
				// Returns as soon as the work item is queued. The send happens later on a pool
				// thread and uses the same SmtpClient the caller passed, so that client must stay
				// usable until then.
				ThreadPool.QueueUserWorkItem(ThreadSendMultiMail, taskInfo);
				return "OK";
			}
			catch (Exception ex)
			{
				// Errors raised while validating or queuing come back as message text instead of
				// an exception.
				return ex.Message;
			}
		}

		public virtual string SendMailsWithThread(string SendFrom, string FromName, List<string> SendTo, string Subject, List<string> Body, SmtpClient smtp)
		{
			try
			{
				Regex re = new Regex(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
				bool isValidMail = true;
				if (!isValidMail)
				{
					return "Địa chỉ email không hợp lệ.";
				}

				// SendTo and Body go to the worker as given, paired by index.
				TaskInfo taskInfo = new TaskInfo(SendFrom, FromName, SendTo, Subject, Body, smtp);
				ThreadPool.QueueUserWorkItem(ThreadSendMultiMail, taskInfo);
				return "OK";
			}
			catch (Exception ex)
			{
				return ex.Message;
			}
		}
		/// <summary>
		/// From here on, each explicit interface member forwards its call unchanged to
		/// RepositoryBase&lt;Config&gt;.
		/// </summary>
		Config IRepositoryBase<Config>.Find(int Id)
		{
			return base.Find(Id);
		}
		Config IRepositoryBase<Config>.FindByKey(string key, string value)
		{
			return base.FindByKey(key, value);
		}
		IEnumerable<Config> IRepositoryBase<Config>.GetList(string where, string order, int pageCurrent, int pageSize)
		{
			return base.GetList(where, order, pageCurrent, pageSize);
		}
		IEnumerable<Config> IRepositoryBase<Config>.GetList(string where, string order, string top)
		{
			return base.GetList(where, order, top);
		}
		IEnumerable<Config> IRepositoryBase<Config>.GetList(string where, string order)
		{
			return base.GetList(where, order);
		}
		IEnumerable<Config> IRepositoryBase<Config>.GetListTSql(string querySQL)
		{
			return base.GetListTSql(querySQL);
		}
		int IRepositoryBase<Config>.Counter(string querySQL)
		{
			return base.Counter(querySQL);
		}
		Config IRepositoryBase<Config>.Insert(Config entity)
		{
			return base.Insert(entity);
		}
		List<Config> IRepositoryBase<Config>.Inserts(List<Config> entities)
		{
			return base.Inserts(entities);
		}
		Config IRepositoryBase<Config>.Update(Config entity)
		{
			return base.Update(entity);
		}
		List<Config> IRepositoryBase<Config>.Updates(List<Config> entities)
		{
			return base.Updates(entities);
		}
		void IRepositoryBase<Config>.RemoveByID(int id)
		{
			base.RemoveByID(id);
		}
		void IRepositoryBase<Config>.RemoveByKey(string key, string value)
		{
			base.RemoveByKey(key, value);
		}
		void IRepositoryBase<Config>.RemoveBySQL(string where)
		{
			base.RemoveBySQL(where);
		}
		int IRepositoryBase<Config>.ExecuteSQL(string querySQL, object[] param)
		{
			return base.ExecuteSQL(querySQL, param);
		}
		int IRepositoryBase<Config>.ExecuteProcedue(string storeName, Dapper.DynamicParameters parameter)
		{
			return base.ExecuteProcedue(storeName, parameter);
		}
		int IRepositoryBase<Config>.ExecuteProcedueList(List<Data.Models.StoreProcedueExecModel> storeProcedueList)
		{
			return base.ExecuteProcedueList(storeProcedueList);
		}
	}
}
