using System;
using System.Collections.Generic;
using System.Linq;
using Valmetor.Core.Caching;
using Valmetor.Core.Domain.Employees;
using Valmetor.Core.Data;
using Valmetor.Repositories.Employees;

namespace Valmetor.Services.Employees
{
    public interface IEmployeeService : IService<Employee>
    {
        List<Employee> GetListFromCache();
        List<Employee> GetListMain();
        List<Employee> GetListToday(bool hasTurnIn = false);
        int GetTurnNo();
        void ClearCache();
    }

    public class EmployeeService : ServiceBase<IEmployeeRepository, Employee>, IEmployeeService
    {
        private readonly IEmployeeRepository _paramRepository;
        public EmployeeService(IEmployeeRepository paramRepository, IUnitOfWork uOW) : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;
        }

        /// <summary>
        /// Barber group only, sorted by Order, with no activity or date filter.
        /// </summary>
        public virtual List<Employee> GetListMain()
        {
            return GetList(o => o.GroupID == GroupCode.Barber).OrderBy(o => o.Order).ToList();
        }

        /// <summary>
        /// Active employees working today. GroupID is tested as a substring of the joined group
        /// codes, not compared for equality.
        /// </summary>
        public virtual List<Employee> GetListToday(bool hasTurnIn = false)
        {
            var names = GroupCode.Barber;
            if (hasTurnIn) names += GroupCode.Hair_overhaul;
            var date = DateTime.Now;
            var day = date.Day;
            var month = date.Month;
            var year = date.Year;
            var monthH = Utility.Common.FormatMonth(month.ToString());
            var dayH = Utility.Common.FormatDay(day.ToString());
            var result = _paramRepository.GetList(
                    o => o.Activity && o.DateWork == year + monthH + dayH && names.Contains(o.GroupID)).ToList()
                .Where(o => o.WeekWork == "*" || o.WeekWork.Contains(date.DayOfWeek.ToString())).ToList();
            return result;
        }


        /// <summary>
        /// Next turn among today's barbers, read from the cache. With no rows for today, rows dated
        /// "$" are used. The result is highest Order + 1 while that Order is below the count, else
        /// 1. With 4 rows, highest 3 gives 4, and highest 4 wraps to 1.
        /// </summary>
        public int GetTurnNo()
        {
            var list = GetListFromCache()
                .Where(o => o.GroupID == GroupCode.Barber && o.DateWork == DateTime.Now.Year + Utility.Common.FormatMonth(DateTime.Now.Month.ToString()) + Utility.Common.FormatDay(DateTime.Now.Day.ToString()))
                .OrderByDescending(o => o.Order).ToList();
            if (!list.Any())
                list = GetListFromCache()
                    .Where(o => o.GroupID == GroupCode.Barber && o.DateWork == "$")
                    .OrderByDescending(o => o.Order).ToList();
            if (list.Any())
            {
                var max = list.FirstOrDefault();
                if (max != null)
                {
                    if (max.Order == list.Count)
                        return 1;
                    if (max.Order < list.Count)
                        return max.Order + 1;
                }
            }
            return 1;
        }

        //Phục vụ cache
        public virtual List<Employee> GetListFromCache()
        {
            // No expiry arguments here; stays until ClearCache or eviction.
            var inMemoryCache = new InMemoryCache();
            return inMemoryCache.Get(CacheKeys.GeneralCacheKey.Employee,
                () => _paramRepository.GetList().ToList());
        }

        public void ClearCache()
        {
            var inMemoryCache = new InMemoryCache();
            inMemoryCache.Clear(CacheKeys.GeneralCacheKey.Employee);
        }
    }
}
