using System.Collections.Generic;
using Valmetor.Data;
using Valmetor.Core.Domain.Tasks;
using Valmetor.Data.Infrastructure;

namespace Valmetor.Repositories.Tasks
{
    public class TodoRepository : RepositoryBase<Todo>, ITodoRepository
    {
        IConnectionFactory _connectionFactory;

        /// <summary>
        /// The factory goes to the base constructor first and is then kept in a field, so both
        /// levels refer to the one instance the caller supplied.
        /// </summary>
        public TodoRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
            this._connectionFactory = connectionFactory;
        }

        #region GenericRepository

        Todo IRepositoryBase<Todo>.Find(int Id)
        {
            return base.Find(Id);
        }

        Todo IRepositoryBase<Todo>.FindByKey(string key, string value)
        {
            return base.FindByKey(key, value);
        }

        IEnumerable<Todo> IRepositoryBase<Todo>.GetList(string where, string order, int pageCurrent, int pageSize)
        {
            return base.GetList(where, order, pageCurrent, pageSize);
        }

        IEnumerable<Todo> IRepositoryBase<Todo>.GetList(string where, string order, string top)
        {
            return base.GetList(where, order, top);
        }

        IEnumerable<Todo> IRepositoryBase<Todo>.GetList(string where, string order)
        {
            return base.GetList(where, order);
        }

        IEnumerable<Todo> IRepositoryBase<Todo>.GetListTSql(string querySQL)
        {
            return base.GetListTSql(querySQL);
        }

        int IRepositoryBase<Todo>.Counter(string querySQL)
        {
            return base.Counter(querySQL);
        }

        Todo IRepositoryBase<Todo>.Insert(Todo entity)
        {
            return base.Insert(entity);
        }

        List<Todo> IRepositoryBase<Todo>.Inserts(List<Todo> entities)
        {
            return base.Inserts(entities);
        }

        Todo IRepositoryBase<Todo>.Update(Todo entity)
        {
            return base.Update(entity);
        }

        List<Todo> IRepositoryBase<Todo>.Updates(List<Todo> entities)
        {
            return base.Updates(entities);
        }

        void IRepositoryBase<Todo>.RemoveByID(int id)
        {
            base.RemoveByID(id);
        }

        void IRepositoryBase<Todo>.RemoveByKey(string key, string value)
        {
            base.RemoveByKey(key, value);
        }

        void IRepositoryBase<Todo>.RemoveBySQL(string where)
        {
            base.RemoveBySQL(where);
        }

        /// <summary>
        /// The param array reaches base.ExecuteSQL as the same reference, so only the base method
        /// decides what happens to a null or empty array.
        /// </summary>
        int IRepositoryBase<Todo>.ExecuteSQL(string querySQL, object[] param)
        {
            return base.ExecuteSQL(querySQL, param);
        }

        int IRepositoryBase<Todo>.ExecuteProcedue(string storeName, Dapper.DynamicParameters parameter)
        {
            return base.ExecuteProcedue(storeName, parameter);
        }

        int IRepositoryBase<Todo>.ExecuteProcedueList(List<Data.Models.StoreProcedueExecModel> storeProcedueList)
        {
            return base.ExecuteProcedueList(storeProcedueList);
        }
        #endregion
    }
}
