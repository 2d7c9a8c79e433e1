/*
 * Declares two logging calls: one takes a technician and an action, the other a form name, an
 * action name and action content.
 */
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
}
