/*
 * Records activity and error entries as Message rows, using Url "log" or "error" to tell the two
 * kinds apart. Each method builds the row, inserts it and saves through the inherited service
 * methods. Any exception is caught and discarded, so a failed write never reaches the caller.
 */
using System;

using Valmetor.Core.Domain.Messages;
using Repo = Valmetor.Repositories.Messages;
using Valmetor.Core.Data;

namespace Valmetor.Services.Messages
{
    public class MessageService : ServiceBase<Repo.IMessageRepository, Message>, IMessageService
    {
        private readonly Repo.IMessageRepository _paramRepository;
        public MessageService(Repo.IMessageRepository paramRepository, IUnitOfWork uOW) :base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;
        }

        #region Write Log
        public virtual void WriteLog(string technician, string action)
        {
            try
            {
                // Name holds the technician and Content the action, stamped with local time from
                // DateTime.Now.
                Message messageModel = new Message()
                {
                    Url = "log",
                    Name = technician,
                    Content = action,
                    CreatedDate = DateTime.Now
                };

                this.Insert(messageModel);
                // Save follows Insert so the new row is persisted in this same call.
                this.Save();
            }
            catch
            {

            }
        }

        public virtual void WriteLogError(string formName, string actionName, string actionContent)
        {
            try
            {
                // Content joins action and detail with a colon, so "Delete" and "not found" become
                // "Delete: not found".
                Message messageModel = new Message()
                {
                    Url = "error",
                    Name = formName,
                    Content = actionName + ": " + actionContent,
                    CreatedDate = DateTime.Now
                };

                this.Insert(messageModel);
                this.Save();
            }
            catch { }
        }
        #endregion
    }

}
