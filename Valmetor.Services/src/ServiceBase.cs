/*
 * Acts as the generic base for every service here. It holds one repository and one unit of work,
 * passes nearly every call, sync or async, straight to the repository, and leaves commits to Save
 * and SaveAsync. Subclasses supply both objects through the constructor and override Insert,
 * Update or Save where they need extra steps, such as writing a data_change marker after a commit.
 * CheckExistChange is the one method that skips the repository and opens its own data context to
 * read Config rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Valmetor.Core.Data;
using System.Threading.Tasks;
using System.Data.Entity;
using System.Data.SqlClient;

namespace Valmetor.Services
{
    public class ServiceBase<TIRepository, T>
        where TIRepository : IRepository<T>
        where T : class
    {
        
        protected readonly TIRepository _mRepository;
        protected readonly IUnitOfWork _uoW;
      
        public ServiceBase(TIRepository paramRepository, IUnitOfWork unitOfWork)
        {
            _mRepository = paramRepository;
            _uoW = unitOfWork;
        }
        #region helpers
        public virtual void DisposeDBContext()
        {
            _mRepository.DisposeDBContext();
        }
        #endregion helpers


        #region Implementation of IService<T>

        /// <summary>
        /// Returns the repository's IQueryable unchanged, and a null filter or ordering is passed
        /// straight through. Because the result is still a query, callers such as
        /// ProductService.GetOrderOnlilneLast can add Take or other operators before it runs.
        /// </summary>
        public virtual IQueryable<T> GetList(Expression<Func<T, bool>> where = null, Func<IQueryable<T>, IOrderedQueryable<T>> orderBy = null, string includeProperties = "")
        {
            return _mRepository.GetList(where, orderBy, includeProperties);
        }

        public virtual async Task<IQueryable<T>> GetListAsync(Expression<Func<T, bool>> where = null, Func<IQueryable<T>, IOrderedQueryable<T>> orderBy = null, string includeProperties = "")
        {
            var list = await _mRepository.GetListAsync(where,orderBy,includeProperties);
            return list;
        }


        public virtual T Find(object id)
        {
            return _mRepository.Find(id);
        }

        public virtual async Task<T> FindAsync(object id)
        {
            var item = await _mRepository.FindAsync(id);
            return item;
        }

        public virtual void Insert(T entity)
        {
            _mRepository.Insert(entity);
        }

        public async virtual Task InsertAsync(T entity)
        {
            await _mRepository.InsertAsync(entity);
        }

        public virtual void Update(T entity)
        {
             _mRepository.Update(entity);
        }

        public async virtual Task UpdateAsync(T entity)
        {
            await _mRepository.UpdateAsync(entity);
        }


        public virtual void Delete(T entity)
        {
            _mRepository.Delete(entity);
        }

        /// <summary>
        /// Delete has int and string key overloads, matching the repository's own, so either kind
        /// of key can be passed straight through.
        /// </summary>
        public virtual void Delete(int id)
        {
            _mRepository.Delete(id);
        }
        public virtual void Delete(string id)
        {
            _mRepository.Delete(id);
        }
        public async virtual Task DeleteAsync(T entity)
        {
             await _mRepository.DeleteAsync(entity);
        }

        public async virtual Task DeleteAsync(int id)
        {
            await _mRepository.DeleteAsync(id);
        }
        public async virtual Task DeleteAsync(string id)
        {
            await _mRepository.DeleteAsync(id);
        }
        public virtual void Deletes(IEnumerable<T> entities)
        {
            _mRepository.Deletes(entities);
        }

        public async virtual Task DeletesAsync(IEnumerable<T> entities)
        {
            await _mRepository.DeletesAsync(entities);
        }

        /// <summary>
        /// Truncate and ReSeedID act on the table the caller names. The repository decides what an
        /// empty name means, and the int returned is whatever count the repository reports.
        /// </summary>
        public virtual int Truncate(string tableName = "")
        {
            return _mRepository.Truncate(tableName);
        }

        public virtual int ReSeedID(string tableName = "", int startID = 0)
        {
            return _mRepository.ReSeedID(tableName, startID);
        }

        public virtual async Task<int> TruncateAsync(string tableName = "")
        {
          return await  _mRepository.TruncateAsync(tableName);
        }

        public virtual async Task<int> ReSeedIDAsync(string tableName = "", int startID = 0)
        {
            return await _mRepository.ReSeedIDAsync(tableName, startID);
        }

        /// <summary>
        /// Passes the raw SQL text unchanged to the repository and returns its int result.
        /// </summary>
        public virtual int QuerySQL(string sql = "")
        {
            return _mRepository.QuerySQL(sql);
        }
        /// <summary>
        /// Writes a change marker through this service's own repository. The Save overrides in
        /// OrderService, OrderDeleteService and ProductService call the config repository's
        /// SetChangeDB instead.
        /// </summary>
        public virtual int SetChangeDB(string key = "", string guidClient = "")
        {
            return _mRepository.SetChangeDB(key, guidClient);
        }
        /// <summary>
        /// kiểm tra xem có thay đổi trong database so với database trước không?, count=0(không thay đổi) , count=1(có thay đổi)
        /// </summary>
        public virtual List<Core.Domain.Configs.Config> CheckExistChange()
        {
            try
            { 
                // Uses a fresh ValmetorDataContext that the using block disposes, not the
                // repository. It returns the Config rows whose Key contains data_change and whose
                // Content does not contain Globals.GuidCpuValue.
                using (var db = new Data.ValmetorDataContext())
                {
                    // Keys written by the Save overrides, such as data_change_ticket and
                    // data_change_product, match the Key filter. ToList runs the query inside the
                    // using block, before the context is disposed.
                    var count = db.Configs.Where(i => i.Key.Contains("data_change") && !i.Content.Contains(Services.Globals.GuidCpuValue)).ToList();
                    return count;
                }
            }
            catch
            {
                // Any exception gives an empty list, which callers cannot tell apart from finding
                // no changed rows.
                return new List<Core.Domain.Configs.Config>();
            }
        }
        public virtual List<decimal> ExecuteStoreQuery(string sql = "")
        {
            return _mRepository.ExecuteStoreQuery(sql);
        }
 
        public virtual async Task<int> QuerySQLAsync(string sql = "")
        {
            return await _mRepository.QuerySQLAsync(sql);
        }

        /// <summary>
        /// Has two forms. One passes loose parameters and returns the repository's int result; the
        /// other passes a list of SqlParameter lists and returns nothing.
        /// </summary>
        public virtual int ExecProcedue(string storeName, string storeParam, params object[] parameter)
        {
            return _mRepository.ExecProcedue(storeName, storeParam, parameter);
        }

        public virtual void ExecProcedue(string storeName, string storeParam, List<List<SqlParameter>> parameters)
        {
            _mRepository.ExecProcedue(storeName, storeParam, parameters);
        }


        /// <summary>
        ///  Tải lại dữ liệu
        /// </summary>
        public virtual void RefeshDbContext()
        {
            _mRepository.RefeshDbContext();
        }
        #endregion

        #region Implementation of IUnitOfWork


        /// <summary>
        /// Commits through CommitAsync without going through Save, so the marker steps in the Save
        /// overrides do not run on this path.
        /// </summary>
        public virtual async Task<int> SaveAsync()
        {
            var row = await _uoW.CommitAsync();
            return row;
        }

        /// <summary>
        /// Returns the row count reported by Commit. Subclasses that override Save call this first
        /// and then write their marker.
        /// </summary>
        public virtual int Save()
        {
            var row = _uoW.Commit();
            return row;
        }
        #endregion
    }
}
