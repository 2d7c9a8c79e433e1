using System.Collections.Generic;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;
using Valmetor.Data.Models;
using Valmetor.Core.Domain.Appointments;
using Dapper;

namespace Valmetor.Repositories.Appointments
{
    /// <summary>
    /// Repository for AppointmentDetail rows. All interface members are explicit
    /// IRepositoryBase&lt;AppointmentDetail&gt; implementations and delegate straight to
    /// RepositoryBase.
    /// </summary>
    public class AppointmentDetailRepository : RepositoryBase<AppointmentDetail>, IAppointmentDetailRepository
    {
        IConnectionFactory _connectionFactory;

        /// <summary>
        /// The connection factory is shared with the base class, and a reference to it is also held
        /// here.
        /// </summary>
        public AppointmentDetailRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        /// <summary>
        /// This member is reachable only through the interface, since the implementation is
        /// explicit.
        /// </summary>
        AppointmentDetail IRepositoryBase<AppointmentDetail>.Find(int Id)
        {
            return base.Find(Id);
        }

        AppointmentDetail IRepositoryBase<AppointmentDetail>.FindByKey(string key, string value)
        {
            return base.FindByKey(key, value);
        }

        /// <summary>
        /// The paging values are forwarded without checks, so zero or negative values reach the
        /// base class as given.
        /// </summary>
        IEnumerable<AppointmentDetail> IRepositoryBase<AppointmentDetail>.GetList(string where, string order, int pageCurrent, int pageSize)
        {
            return base.GetList(where, order, pageCurrent, pageSize);
        }

        IEnumerable<AppointmentDetail> IRepositoryBase<AppointmentDetail>.GetList(string where, string order, string top)
        {
            return base.GetList(where, order, top);
        }

        IEnumerable<AppointmentDetail> IRepositoryBase<AppointmentDetail>.GetList(string where, string order)
        {
            return base.GetList(where, order);
        }

        /// <summary>
        /// The query text goes to the base class exactly as supplied.
        /// </summary>
        IEnumerable<AppointmentDetail> IRepositoryBase<AppointmentDetail>.GetListTSql(string querySQL)
        {
            return base.GetListTSql(querySQL);
        }

        int IRepositoryBase<AppointmentDetail>.Counter(string querySQL)
        {
            return base.Counter(querySQL);
        }

        AppointmentDetail IRepositoryBase<AppointmentDetail>.Insert(AppointmentDetail entity)
        {
            return base.Insert(entity);
        }

        /// <summary>
        /// The batch insert is delegated whole. Whether partial failure rolls back is decided by
        /// the base class.
        /// </summary>
        List<AppointmentDetail> IRepositoryBase<AppointmentDetail>.Inserts(List<AppointmentDetail> entities)
        {
            return base.Inserts(entities);
        }

        AppointmentDetail IRepositoryBase<AppointmentDetail>.Update(AppointmentDetail entity)
        {
            return base.Update(entity);
        }

        List<AppointmentDetail> IRepositoryBase<AppointmentDetail>.Updates(List<AppointmentDetail> entities)
        {
            return base.Updates(entities);
        }

        void IRepositoryBase<AppointmentDetail>.RemoveByID(int id)
        {
            base.RemoveByID(id);
        }

        void IRepositoryBase<AppointmentDetail>.RemoveByKey(string key, string value)
        {
            base.RemoveByKey(key, value);
        }

        /// <summary>
        /// The where clause is forwarded verbatim. The caller is responsible for its content.
        /// </summary>
        void IRepositoryBase<AppointmentDetail>.RemoveBySQL(string where)
        {
            base.RemoveBySQL(where);
        }

        int IRepositoryBase<AppointmentDetail>.ExecuteSQL(string querySQL, object[] param)
        {
            return base.ExecuteSQL(querySQL, param);
        }

        int IRepositoryBase<AppointmentDetail>.ExecuteProcedue(string storeName, DynamicParameters parameter)
        {
            return base.ExecuteProcedue(storeName, parameter);
        }

        /// <summary>
        /// Procedure calls are forwarded in list order.
        /// </summary>
        int IRepositoryBase<AppointmentDetail>.ExecuteProcedueList(List<StoreProcedueExecModel> storeProcedueList)
        {
            return base.ExecuteProcedueList(storeProcedueList);
        }
    }
}
