using System.Collections.Generic;
using Valmetor.Core.Domain.Messages;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;
using Valmetor.Core.Data;

namespace Valmetor.Repositories.Messages
{
    public interface IMessageRepository : IRepository<Message>
    {
    }

    /// <summary>
    /// Repository for Message rows; all of its data access comes from RepositoryBase&lt;Message&gt;.
    /// </summary>
    public class MessageRepository : RepositoryBase<Message>, IMessageRepository
    {
        /// <summary>
        /// The factory is handed to the base class.
        /// </summary>
        public MessageRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {
        }

    }
}
