/*
 * Exposes storage for ScheduleTask records by inheriting RepositoryBase<ScheduleTask>. It restates
 * every member of IRepositoryBase<ScheduleTask> as an explicit interface implementation that
 * passes its arguments unchanged to the base method of the same name. Callers that hold the
 * repository through the interface reach these wrappers. The wrappers add no checks, mapping or
 * state of their own, so every query, insert, update and delete behaves exactly as RepositoryBase
 * defines it. The only setup is the constructor, which must receive the connection factory that
 * the base class is built with.
 */
using System.Collections.Generic;
using Valmetor.Data;
using Valmetor.Core.Domain.Tasks;
using Valmetor.Data.Infrastructure;

namespace Valmetor.Repositories.Tasks
{
    public class ScheduleTaskRepository : RepositoryBase<ScheduleTask>, IScheduleTaskRepository
    {
        /// <summary>
        /// Holds the same factory instance that is handed to the base constructor. It is assigned
        /// once at construction and never reassigned in this class.
        /// </summary>
        IConnectionFactory _connectionFactory;

        public ScheduleTaskRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
            this._connectionFactory = connectionFactory;
        }

        #region GenericRepository

        /// <summary>
        /// Each wrapper below calls through base., which binds directly to the RepositoryBase
        /// member rather than dispatching back into this explicit implementation, so no wrapper can
        /// recurse into itself.
        /// </summary>
        ScheduleTask IRepositoryBase<ScheduleTask>.Find(int Id)
        {
            return base.Find(Id);
        }

        ScheduleTask IRepositoryBase<ScheduleTask>.FindByKey(string key, string value)
        {
            return base.FindByKey(key, value);
        }

        /// <summary>
        /// The paging values pass through unchecked, so zero or negative page numbers and sizes get
        /// whatever handling RepositoryBase gives them.
        /// </summary>
        IEnumerable<ScheduleTask> IRepositoryBase<ScheduleTask>.GetList(string where, string order, int pageCurrent, int pageSize)
        {
            return base.GetList(where, order, pageCurrent, pageSize);
        }

        IEnumerable<ScheduleTask> IRepositoryBase<ScheduleTask>.GetList(string where, string order, string top)
        {
            return base.GetList(where, order, top);
        }

        IEnumerable<ScheduleTask> IRepositoryBase<ScheduleTask>.GetList(string where, string order)
        {
            return base.GetList(where, order);
        }

        IEnumerable<ScheduleTask> IRepositoryBase<ScheduleTask>.GetListTSql(string querySQL)
        {
            return base.GetListTSql(querySQL);
        }

        int IRepositoryBase<ScheduleTask>.Counter(string querySQL)
        {
            return base.Counter(querySQL);
        }

        ScheduleTask IRepositoryBase<ScheduleTask>.Insert(ScheduleTask entity)
        {
            return base.Insert(entity);
        }

        List<ScheduleTask> IRepositoryBase<ScheduleTask>.Inserts(List<ScheduleTask> entities)
        {
            return base.Inserts(entities);
        }

        ScheduleTask IRepositoryBase<ScheduleTask>.Update(ScheduleTask entity)
        {
            return base.Update(entity);
        }

        List<ScheduleTask> IRepositoryBase<ScheduleTask>.Updates(List<ScheduleTask> entities)
        {
            return base.Updates(entities);
        }

        void IRepositoryBase<ScheduleTask>.RemoveByID(int id)
        {
            base.RemoveByID(id);
        }

        void IRepositoryBase<ScheduleTask>.RemoveByKey(string key, string value)
        {
            base.RemoveByKey(key, value);
        }

        void IRepositoryBase<ScheduleTask>.RemoveBySQL(string where)
        {
            base.RemoveBySQL(where);
        }

        int IRepositoryBase<ScheduleTask>.ExecuteSQL(string querySQL, object[] param)
        {
            return base.ExecuteSQL(querySQL, param);
        }

        int IRepositoryBase<ScheduleTask>.ExecuteProcedue(string storeName, Dapper.DynamicParameters parameter)
        {
            return base.ExecuteProcedue(storeName, parameter);
        }

        int IRepositoryBase<ScheduleTask>.ExecuteProcedueList(List<Data.Models.StoreProcedueExecModel> storeProcedueList)
        {
            return base.ExecuteProcedueList(storeProcedueList);
        }
        #endregion
    }
}
