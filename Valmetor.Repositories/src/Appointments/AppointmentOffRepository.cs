/*
 * Gives AppointmentOff records the IRepositoryBase<AppointmentOff> interface by explicitly
 * implementing every member as a one-line call to the matching RepositoryBase<AppointmentOff>
 * method. Nothing is filtered, validated or cached on the way. The results, exceptions and
 * handling of empty or null input that callers see are therefore those of the base.
 */
using System.Collections.Generic;
using Dapper;
using Valmetor.Core.Domain.Appointments;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;
using Valmetor.Data.Models;

namespace Valmetor.Repositories.Appointments
{
    public class AppointmentOffRepository : RepositoryBase<AppointmentOff>, IAppointmentOffRepository
    {
        private IConnectionFactory _connectionFactory;

        /// <summary>
        /// The factory goes to the base constructor, and the field holds that same reference.
        /// </summary>
        public AppointmentOffRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        /// <summary>
        /// Explicit members like this one are not visible on an AppointmentOffRepository reference
        /// and are reached through the interface. The base. call binds statically to
        /// RepositoryBase, which avoids self-recursion.
        /// </summary>
        AppointmentOff IRepositoryBase<AppointmentOff>.Find(int Id)
        {
            return base.Find(Id);
        }

        AppointmentOff IRepositoryBase<AppointmentOff>.FindByKey(string key, string value)
        {
            return base.FindByKey(key, value);
        }

        IEnumerable<AppointmentOff> IRepositoryBase<AppointmentOff>.GetList(string @where, string order, int pageCurrent,
            int pageSize)
        {
            return base.GetList(where, order, pageCurrent, pageSize);
        }

        IEnumerable<AppointmentOff> IRepositoryBase<AppointmentOff>.GetList(string @where, string order, string top)
        {
            return base.GetList(where, order, top);
        }

        IEnumerable<AppointmentOff> IRepositoryBase<AppointmentOff>.GetList(string @where, string order)
        {
            return base.GetList(where, order);
        }

        /// <summary>
        /// GetListTSql and Counter take a whole query string rather than a where clause and pass it
        /// over unchanged.
        /// </summary>
        IEnumerable<AppointmentOff> IRepositoryBase<AppointmentOff>.GetListTSql(string querySQL)
        {
            return base.GetListTSql(querySQL);
        }

        int IRepositoryBase<AppointmentOff>.Counter(string querySQL)
        {
            return base.Counter(querySQL);
        }

        AppointmentOff IRepositoryBase<AppointmentOff>.Insert(AppointmentOff entity)
        {
            return base.Insert(entity);
        }

        List<AppointmentOff> IRepositoryBase<AppointmentOff>.Inserts(List<AppointmentOff> entities)
        {
            return base.Inserts(entities);
        }

        AppointmentOff IRepositoryBase<AppointmentOff>.Update(AppointmentOff entity)
        {
            return base.Update(entity);
        }

        List<AppointmentOff> IRepositoryBase<AppointmentOff>.Updates(List<AppointmentOff> entities)
        {
            return base.Updates(entities);
        }

        void IRepositoryBase<AppointmentOff>.RemoveByID(int id)
        {
            base.RemoveByID(id);
        }

        void IRepositoryBase<AppointmentOff>.RemoveByKey(string key, string value)
        {
            base.RemoveByKey(key, value);
        }

        void IRepositoryBase<AppointmentOff>.RemoveBySQL(string @where)
        {
            base.RemoveBySQL(where);
        }

        /// <summary>
        /// param is passed on as the same array object, so the base sees a null or empty array
        /// exactly as the caller gave it.
        /// </summary>
        int IRepositoryBase<AppointmentOff>.ExecuteSQL(string querySQL, object[] param)
        {
            return base.ExecuteSQL(querySQL, param);
        }

        int IRepositoryBase<AppointmentOff>.ExecuteProcedue(string storeName, DynamicParameters parameter)
        {
            return base.ExecuteProcedue(storeName, parameter);
        }

        /// <summary>
        /// The whole list of StoreProcedueExecModel entries goes to the base in one call.
        /// </summary>
        int IRepositoryBase<AppointmentOff>.ExecuteProcedueList(List<StoreProcedueExecModel> storeProcedueList)
        {
            return base.ExecuteProcedueList(storeProcedueList);
        }
    }
}
