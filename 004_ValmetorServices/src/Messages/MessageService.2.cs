using Valmetor.Core.Domain.Messages;
using Valmetor.Core.Data;
using Valmetor.Repositories.Messages;

namespace Valmetor.Services.Messages
{
    public interface IMessageService : IService<Message>
    {
        void WriteLog(string technician, string action);
        void WriteLogError(string formName, string actionName, string actionContent);
    }

    public class MessageService : ServiceBase<IMessageRepository, Message>, IMessageService
    {
        private readonly IMessageRepository _paramRepository;
        public MessageService(IMessageRepository paramRepository, IUnitOfWork uOW) : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;
        }

        /// <summary>
        /// One Message row saved at once. Note holds technician and Content holds action; Activity
        /// keeps its default.
        /// </summary>
        public void WriteLog(string technician, string action)
        {
            var message = new Message();
            message.Note = technician;
            message.Content = action;
            Insert(message);
        }

        /// <summary>
        /// Saved immediately with Activity true. Note reads e.g. "ERROR - Booking - Save".
        /// </summary>
        public void WriteLogError(string formName, string actionName, string actionContent)
        {
            var message = new Message();
            message.Activity = true;
            message.Note = "ERROR - " + formName + " - " + actionName;
            message.Content = actionContent;
            Insert(message);
        }
    }
}
