using System.Collections.Generic;
using Valmetor.Core.Domain.Messages;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;

namespace Valmetor.Repositories.Messages
{
    /// <summary>
    /// Explicit IRepositoryBase&lt;Message&gt; members, each forwarding to
    /// RepositoryBase&lt;Message&gt;. Callers through IMessageRepository see only base behaviour.
    /// </summary>
    public class MessageRepository : RepositoryBase<Message>, IMessageRepository
    {
        /// <summary>
        /// Stored here as well as handed to the base constructor.
        /// </summary>
        private IConnectionFactory _connectionFactory;
        public MessageRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
            this._connectionFactory = connectionFactory;
        }
        Message IRepositoryBase<Message>.Find(int Id)
        {
            return base.Find(Id);
        }
        Message IRepositoryBase<Message>.FindByKey(string key, string value)
        {
            return base.FindByKey(key, value);
        }
        /// <summary>
        /// Paging values pass through; the base sets their range.
        /// </summary>
        IEnumerable<Message> IRepositoryBase<Message>.GetList(string where, string order, int pageCurrent, int pageSize)
        {
            return base.GetList(where, order, pageCurrent, pageSize);

        }
        IEnumerable<Message> IRepositoryBase<Message>.GetList(string where, string order, string top)
        {
            return base.GetList(where, order, top);
        }
        IEnumerable<Message> IRepositoryBase<Message>.GetList(string where, string order)
        {
            return base.GetList(where, order);
        }
        /// <summary>
        /// The SQL text is forwarded verbatim.
        /// </summary>
        IEnumerable<Message> IRepositoryBase<Message>.GetListTSql(string querySQL)
        {
            return base.GetListTSql(querySQL);
        }
        int IRepositoryBase<Message>.Counter(string querySQL)
        {
            return base.Counter(querySQL);
        }
        Message IRepositoryBase<Message>.Insert(Message entity)
        {
            return base.Insert(entity);
        }
        List<Message> IRepositoryBase<Message>.Inserts(List<Message> entities)
        {
            return base.Inserts(entities);
        }
        Message IRepositoryBase<Message>.Update(Message entity)
        {
            return base.Update(entity);
        }
        List<Message> IRepositoryBase<Message>.Updates(List<Message> entities)
        {
            return base.Updates(entities);
        }

        /// <summary>
        /// Deletes go straight to the base with no checks here.
        /// </summary>
        void IRepositoryBase<Message>.RemoveByID(int id)
        {
            base.RemoveByID(id);
        }
        void IRepositoryBase<Message>.RemoveByKey(string key, string value)
        {
            base.RemoveByKey(key, value);
        }
        void IRepositoryBase<Message>.RemoveBySQL(string where)
        {
            base.RemoveBySQL(where);
        }
        int IRepositoryBase<Message>.ExecuteSQL(string querySQL, object[] param)
        {
            return base.ExecuteSQL(querySQL, param);
        }
        /// <summary>
        /// Procedure name and parameters are forwarded as given.
        /// </summary>
        int IRepositoryBase<Message>.ExecuteProcedue(string storeName, Dapper.DynamicParameters parameter)
        {
            return base.ExecuteProcedue(storeName, parameter);
        }
        int IRepositoryBase<Message>.ExecuteProcedueList(List<Data.Models.StoreProcedueExecModel> storeProcedueList)
        {
            return base.ExecuteProcedueList(storeProcedueList);
        }
    }
}
