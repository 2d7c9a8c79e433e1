/*
 * Manages employees and their daily turn state. GetListToday first clears turn fields left over
 * from an earlier day and saves them. It then narrows the non-deleted, non-system employees to
 * those scheduled for today's weekday, optionally adding anyone who checked in today. GetListMain
 * further keeps hourly employees only after they have clocked in. Save is overridden so every
 * save, including the reset inside GetListToday, also sets the data_change_employee marker in the
 * config store.
 */
using Valmetor.Core;
using Valmetor.Core.Caching;
using Valmetor.Core.Data;
using Valmetor.Core.Domain.Configs;
using Valmetor.Core.Domain.Employees;
using Valmetor.Repositories.Categories;
using Valmetor.Repositories.Employees;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Valmetor.Services.Employees
{
    /// <summary>
    /// Service quản lý nhân viên
    /// </summary>
    public class EmployeeService : ServiceBase<IEmployeeRepository, Employee>, IEmployeeService
	{
		#region Fields

		private readonly IEmployeeRepository _paramRepository;
		private readonly Repositories.Configs.IConfigRepository _configRepository;


		#endregion

		#region Ctor

        /// <summary>
        /// Initializes a new instance of the service class.
        /// </summary>
        /// <param name="paramRepository">The repository.</param>
        /// <param name="uOW">Unit of work.</param>
		 public EmployeeService(IEmployeeRepository paramRepository, Repositories.Configs.IConfigRepository configRepository, IUnitOfWork uOW) : base(paramRepository, uOW)
		 {
			 _paramRepository = paramRepository;
			 _configRepository = configRepository;
		 }

		#endregion

		#region Methods
		public virtual List<Employee> GetListFromCache()
        {
            // Drops system-type employees, sorts by FullNameNumber and materialises the list. The
            // next line filters out deleted rows and sorts by OrderFirstName. LINQ OrderBy is a
            // stable sort, so employees with equal OrderFirstName keep their FullNameNumber order.
            var listAll = _paramRepository.GetList(i => !i.Type.Equals("system")).OrderBy(x=> x.FullNameNumber).ToList();
            return listAll.Where(i => i.Deleted==false).OrderBy(x=> x.OrderFirstName).ToList();               
        }
        public virtual List<Employee> GetListToday(bool hasTurnIn = false)
        {
            // DateTime.Today is local midnight, so the day boundary and the weekday follow the
            // server clock.
            DateTime dateNow = DateTime.Today;
            // Matches anyone whose TurnIn falls on an earlier day: a check-in at 09:00 yesterday
            // matches, a check-in at 08:00 today does not.
            var listTurnOld = GetList(i => i.TurnIn.HasValue && i.TurnIn.Value < dateNow.Date).ToList();
            if (listTurnOld.Count() > 0)
            {
                foreach (var item in listTurnOld)
                {
                    item.TurnCurrent = 0;
                    item.TurnIn = null;
                    item.TurnAvailable = null;
                    item.TurnWork = false;
                    item.TurnWorkTime = null;
                    item.TurnOut = false;
                    item.TurnOutTime = null;
                    item.ClockIn = false;
                    // Each row is only marked for update; the single Save below commits them all,
                    // and then the cache is cleared. Both steps run only when at least one stale
                    // row exists.
                    Update(item);
                }
                Save();
                ClearCache();
            }
            // Runs after the reset has been saved; Id > 0 keeps only rows with a positive key.
            var list = GetListFromCache().Where(i => i.Id > 0);
            // Each weekday branch keeps employees whose matching Work flag is set, and with
            // hasTurnIn true it also keeps anyone whose TurnIn date is today. For example, on a
            // Tuesday an employee with WorkTuesday false who checked in today is returned only
            // when hasTurnIn is true. Some branches call ToList early, but the final ToList gives
            // the same result either way.
            if (dateNow.DayOfWeek == DayOfWeek.Monday)
            {
                if (hasTurnIn)
                {
                    list = list.Where(i => i.WorkMonday || (i.TurnIn.HasValue && i.TurnIn.Value.Date.Equals(dateNow.Date)));
                }
                else
                {
                    list = list.Where(i => i.WorkMonday);
                }
                           
            }
            else if (dateNow.DayOfWeek == DayOfWeek.Tuesday)
            {
                if (hasTurnIn)
                {
                    list = list.Where(i => i.WorkTuesday || (i.TurnIn.HasValue && i.TurnIn.Value.Date.Equals(dateNow.Date)));
                }
                else
                {
                    list = list.Where(i => i.WorkTuesday).ToList();
                }
            }
            else if (dateNow.DayOfWeek == DayOfWeek.Wednesday)
            {
                if (hasTurnIn)
                {
                    list = list.Where(i => i.WorkWednesday || (i.TurnIn.HasValue && i.TurnIn.Value.Date.Equals(dateNow.Date)));
                }
                else
                {
                    list = list.Where(i => i.WorkWednesday).ToList();
                }
            }
            else if (dateNow.DayOfWeek == DayOfWeek.Thursday)
            {
                if (hasTurnIn)
                {
                    list = list.Where(i => i.WorkThursday || (i.TurnIn.HasValue && i.TurnIn.Value.Date.Equals(dateNow.Date)));
                }
                else
                {
                    list = list.Where(i => i.WorkThursday).ToList();
                }
            }
            else if (dateNow.DayOfWeek == DayOfWeek.Friday)
            {
                if (hasTurnIn)
                {
                    list = list.Where(i => i.WorkFriday || (i.TurnIn.HasValue && i.TurnIn.Value.Date.Equals(dateNow.Date)));
                }
                else
                {
                    list = list.Where(i => i.WorkFriday);
                }
            }
            else if (dateNow.DayOfWeek == DayOfWeek.Saturday)
            {
                if (hasTurnIn)
                {
                    list = list.Where(i => i.WorkSaturday || (i.TurnIn.HasValue && i.TurnIn.Value.Date.Equals(dateNow.Date)));
                }
                else
                {
                    list = list.Where(i => i.WorkSaturday).ToList();
                }
            }
            else if (dateNow.DayOfWeek == DayOfWeek.Sunday)
            {
                if (hasTurnIn)
                {
                    list = list.Where(i => i.WorkSunday || (i.TurnIn.HasValue && i.TurnIn.Value.Date.Equals(dateNow.Date)));
                }
                else
                {
                    list = list.Where(i=> i.WorkSunday);
                }
            }
            return list.ToList();
        }
        
        public virtual List<Employee> GetListMain()
        {
            // Keeps every employee not paid by the hour. An employee with ByHour set stays only if
            // ClockIn is true and TurnIn has a value, so ByHour true, ClockIn true and TurnIn null
            // is dropped.
            var list = GetListToday(false).Where(i =>( !i.ByHour || (i.ByHour && i.ClockIn && i.TurnIn.HasValue)));
            return list.ToList();
        }

        private DateTime? GetTime(string time)
        {
            string[] hourAndMinute = time.Split(':');
            if (hourAndMinute.Length != 2)
                return null;
            DateTime today = DateTime.Today;
            return new DateTime(today.Year, today.Month, today.Day, hourAndMinute[0].ToInt(), hourAndMinute[1].ToInt(), 0);
        }      

        public int GetTurnNo()
        {
            return 0;
        }
        public virtual void ClearCache()
        {
            var cachingProvider = new InMemoryCache();
            // Clears only the Employees key; GetListToday calls this after resetting stale turns.
            cachingProvider.Clear("Employees");

        }
        public override int Save()
        {
            var rs = base.Save();
            // Runs after base.Save, so the marker is written only when the save returns without
            // throwing. The base result is returned unchanged.
            _configRepository.SetChangeDB("data_change_employee", Globals.GuidCpuValue);
            return rs;
        }
        #endregion

    }
}
