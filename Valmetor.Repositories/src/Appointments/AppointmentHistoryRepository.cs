/*
 * Exposes AppointmentHistory data through the IRepositoryBase<AppointmentHistory> contract by
 * forwarding each member unchanged to the same-named RepositoryBase<AppointmentHistory> method.
 * The connection factory goes to the base constructor, and the base does the database work. The
 * class adds no checks, caching or logic of its own, so strings such as where, order and querySQL
 * reach the base exactly as the caller passed them.
 */
using System.Collections.Generic;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;
using Valmetor.Data.Models;
using Valmetor.Core.Domain.Appointments;
using Dapper;

namespace Valmetor.Repositories.Appointments
{
    public class AppointmentHistoryRepository : RepositoryBase<AppointmentHistory>, IAppointmentHistoryRepository
    {
        IConnectionFactory _connectionFactory;

        /// <summary>
        /// Hands the factory to RepositoryBase and keeps the same reference in _connectionFactory.
        /// </summary>
        public AppointmentHistoryRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        /// <summary>
        /// This is an explicit implementation, so it is reached through the
        /// IRepositoryBase&lt;AppointmentHistory&gt; type rather than through an
        /// AppointmentHistoryRepository reference. The base. prefix binds to RepositoryBase's
        /// method, so the call cannot loop back into this member.
        /// </summary>
        AppointmentHistory IRepositoryBase<AppointmentHistory>.Find(int Id)
        {
            return base.Find(Id);
        }

        AppointmentHistory IRepositoryBase<AppointmentHistory>.FindByKey(string key, string value)
        {
            return base.FindByKey(key, value);
        }

        /// <summary>
        /// The page numbers are passed through untouched, so any paging arithmetic or range
        /// checking is whatever the base applies.
        /// </summary>
        IEnumerable<AppointmentHistory> IRepositoryBase<AppointmentHistory>.GetList(string where, string order, int pageCurrent, int pageSize)
        {
            return base.GetList(where, order, pageCurrent, pageSize);
        }

        IEnumerable<AppointmentHistory> IRepositoryBase<AppointmentHistory>.GetList(string where, string order, string top)
        {
            return base.GetList(where, order, top);
        }

        IEnumerable<AppointmentHistory> IRepositoryBase<AppointmentHistory>.GetList(string where, string order)
        {
            return base.GetList(where, order);
        }

        IEnumerable<AppointmentHistory> IRepositoryBase<AppointmentHistory>.GetListTSql(string querySQL)
        {
            return base.GetListTSql(querySQL);
        }

        int IRepositoryBase<AppointmentHistory>.Counter(string querySQL)
        {
            return base.Counter(querySQL);
        }

        /// <summary>
        /// Inserts, updates and their list forms return whatever the base returns.
        /// </summary>
        AppointmentHistory IRepositoryBase<AppointmentHistory>.Insert(AppointmentHistory entity)
        {
            return base.Insert(entity);
        }

        List<AppointmentHistory> IRepositoryBase<AppointmentHistory>.Inserts(List<AppointmentHistory> entities)
        {
            return base.Inserts(entities);
        }

        AppointmentHistory IRepositoryBase<AppointmentHistory>.Update(AppointmentHistory entity)
        {
            return base.Update(entity);
        }

        List<AppointmentHistory> IRepositoryBase<AppointmentHistory>.Updates(List<AppointmentHistory> entities)
        {
            return base.Updates(entities);
        }

        void IRepositoryBase<AppointmentHistory>.RemoveByID(int id)
        {
            base.RemoveByID(id);
        }

        void IRepositoryBase<AppointmentHistory>.RemoveByKey(string key, string value)
        {
            base.RemoveByKey(key, value);
        }

        void IRepositoryBase<AppointmentHistory>.RemoveBySQL(string where)
        {
            base.RemoveBySQL(where);
        }

        /// <summary>
        /// The int results from ExecuteSQL and the procedure calls are forwarded as is, and
        /// RepositoryBase sets their meaning.
        /// </summary>
        int IRepositoryBase<AppointmentHistory>.ExecuteSQL(string querySQL, object[] param)
        {
            return base.ExecuteSQL(querySQL, param);
        }

        int IRepositoryBase<AppointmentHistory>.ExecuteProcedue(string storeName, DynamicParameters parameter)
        {
            return base.ExecuteProcedue(storeName, parameter);
        }

        int IRepositoryBase<AppointmentHistory>.ExecuteProcedueList(List<StoreProcedueExecModel> storeProcedueList)
        {
            return base.ExecuteProcedueList(storeProcedueList);
        }
    }
}
