using System.Collections.Generic;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;
using Valmetor.Data.Models;
using Valmetor.Core.Domain.Appointments;
using Dapper;

namespace Valmetor.Repositories.Appointments
{
    /// <summary>
    /// Repository for Appointment rows. The interface members only delegate to RepositoryBase
    /// through explicit IRepositoryBase&lt;Appointment&gt; implementations.
    /// </summary>
    public class AppointmentRepository : RepositoryBase<Appointment>, IAppointmentRepository
    {
        IConnectionFactory _connectionFactory;
        /// <summary>
        /// A detail repository is injected alongside the factory. Constructing this class therefore
        /// needs an IAppointmentDetailRepository available.
        /// </summary>
        private readonly IAppointmentDetailRepository _paramDetailRepository;

        /// <summary>
        /// Both dependencies are stored as given, and the factory is also passed to the base class.
        /// </summary>
        public AppointmentRepository(IConnectionFactory connectionFactory, IAppointmentDetailRepository paramDetailRepository) : base(connectionFactory)
        {
            _connectionFactory = connectionFactory;
            _paramDetailRepository = paramDetailRepository;
        }

        /// <summary>
        /// This is an explicit implementation, callable through the interface only.
        /// </summary>
        Appointment IRepositoryBase<Appointment>.Find(int Id)
        {
            return base.Find(Id);
        }

        Appointment IRepositoryBase<Appointment>.FindByKey(string key, string value)
        {
            return base.FindByKey(key, value);
        }

        /// <summary>
        /// The paging arguments are forwarded without validation.
        /// </summary>
        IEnumerable<Appointment> IRepositoryBase<Appointment>.GetList(string where, string order, int pageCurrent, int pageSize)
        {
            return base.GetList(where, order, pageCurrent, pageSize);
        }

        IEnumerable<Appointment> IRepositoryBase<Appointment>.GetList(string where, string order, string top)
        {
            return base.GetList(where, order, top);
        }

        IEnumerable<Appointment> IRepositoryBase<Appointment>.GetList(string where, string order)
        {
            return base.GetList(where, order);
        }

        /// <summary>
        /// The raw query is passed on verbatim.
        /// </summary>
        IEnumerable<Appointment> IRepositoryBase<Appointment>.GetListTSql(string querySQL)
        {
            return base.GetListTSql(querySQL);
        }

        int IRepositoryBase<Appointment>.Counter(string querySQL)
        {
            return base.Counter(querySQL);
        }

        Appointment IRepositoryBase<Appointment>.Insert(Appointment entity)
        {
            return base.Insert(entity);
        }

        List<Appointment> IRepositoryBase<Appointment>.Inserts(List<Appointment> entities)
        {
            return base.Inserts(entities);
        }

        Appointment IRepositoryBase<Appointment>.Update(Appointment entity)
        {
            return base.Update(entity);
        }

        List<Appointment> IRepositoryBase<Appointment>.Updates(List<Appointment> entities)
        {
            return base.Updates(entities);
        }

        /// <summary>
        /// The delete is delegated to the base class. No detail rows are touched here.
        /// </summary>
        void IRepositoryBase<Appointment>.RemoveByID(int id)
        {
            base.RemoveByID(id);
        }

        void IRepositoryBase<Appointment>.RemoveByKey(string key, string value)
        {
            base.RemoveByKey(key, value);
        }

        void IRepositoryBase<Appointment>.RemoveBySQL(string where)
        {
            base.RemoveBySQL(where);
        }

        int IRepositoryBase<Appointment>.ExecuteSQL(string querySQL, object[] param)
        {
            return base.ExecuteSQL(querySQL, param);
        }

        int IRepositoryBase<Appointment>.ExecuteProcedue(string storeName, DynamicParameters parameter)
        {
            return base.ExecuteProcedue(storeName, parameter);
        }

        /// <summary>
        /// The procedure list is forwarded in the order supplied.
        /// </summary>
        int IRepositoryBase<Appointment>.ExecuteProcedueList(List<StoreProcedueExecModel> storeProcedueList)
        {
            return base.ExecuteProcedueList(storeProcedueList);
        }
    }
}
