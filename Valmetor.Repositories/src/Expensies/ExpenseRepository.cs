/*
 * Data-access repository for Expense rows. Every IRepositoryBase<Expense> member is implemented
 * explicitly and forwards unchanged to the matching RepositoryBase<Expense> method, so callers
 * reach these members only through the interface. The class adds no query logic of its own. The
 * connection factory given to the constructor goes to the base class, which does the database
 * work.
 */
using System.Collections.Generic;
using Valmetor.Core.Domain.Expensies;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;

namespace Valmetor.Repositories.Expensies
{
    public class ExpenseRepository : RepositoryBase<Expense>, IExpenseRepository
    {
        /// <summary>
        /// A stored copy of the factory; only the copy passed to the base constructor is used.
        /// </summary>
        private IConnectionFactory _connectionFactory;
        public ExpenseRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
            this._connectionFactory = connectionFactory;
        }
        /// <summary>
        /// Because these are explicit implementations, a call through IExpenseRepository lands here
        /// and then in the base method of the same name.
        /// </summary>
        Expense IRepositoryBase<Expense>.Find(int Id)
        {
            return base.Find(Id);
        }
        Expense IRepositoryBase<Expense>.FindByKey(string key, string value)
        {
            return base.FindByKey(key, value);
        }
        /// <summary>
        /// Filtering, ordering and paging are whatever the base method does with where, order,
        /// pageCurrent and pageSize; nothing is checked here.
        /// </summary>
        IEnumerable<Expense> IRepositoryBase<Expense>.GetList(string where, string order, int pageCurrent, int pageSize)
        {
            return base.GetList(where, order, pageCurrent, pageSize);

        }
        IEnumerable<Expense> IRepositoryBase<Expense>.GetList(string where, string order, string top)
        {
            return base.GetList(where, order, top);
        }
        IEnumerable<Expense> IRepositoryBase<Expense>.GetList(string where, string order)
        {
            return base.GetList(where, order);
        }
        IEnumerable<Expense> IRepositoryBase<Expense>.GetListTSql(string querySQL)
        {
            return base.GetListTSql(querySQL);
        }
        int IRepositoryBase<Expense>.Counter(string querySQL)
        {
            return base.Counter(querySQL);
        }
        /// <summary>
        /// Returns the entity that the base insert hands back.
        /// </summary>
        Expense IRepositoryBase<Expense>.Insert(Expense entity)
        {
            return base.Insert(entity);
        }
        List<Expense> IRepositoryBase<Expense>.Inserts(List<Expense> entities)
        {
            return base.Inserts(entities);
        }
        Expense IRepositoryBase<Expense>.Update(Expense entity)
        {
            return base.Update(entity);
        }
        List<Expense> IRepositoryBase<Expense>.Updates(List<Expense> entities)
        {
            return base.Updates(entities);
        }

        void IRepositoryBase<Expense>.RemoveByID(int id)
        {
            base.RemoveByID(id);
        }
        void IRepositoryBase<Expense>.RemoveByKey(string key, string value)
        {
            base.RemoveByKey(key, value);
        }
        void IRepositoryBase<Expense>.RemoveBySQL(string where)
        {
            base.RemoveBySQL(where);
        }
        /// <summary>
        /// The raw SQL and its parameters pass straight through, and the base method's int result
        /// is returned.
        /// </summary>
        int IRepositoryBase<Expense>.ExecuteSQL(string querySQL, object[] param)
        {
            return base.ExecuteSQL(querySQL, param);
        }
        /// <summary>
        /// The stored procedure name and Dapper DynamicParameters go to the base unchanged;
        /// ExecuteProcedueList does the same for a list of procedure calls.
        /// </summary>
        int IRepositoryBase<Expense>.ExecuteProcedue(string storeName, Dapper.DynamicParameters parameter)
        {
            return base.ExecuteProcedue(storeName, parameter);
        }
        int IRepositoryBase<Expense>.ExecuteProcedueList(List<Data.Models.StoreProcedueExecModel> storeProcedueList)
        {
            return base.ExecuteProcedueList(storeProcedueList);
        }
    }
}
