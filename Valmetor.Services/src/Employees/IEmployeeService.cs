/*
 * Declares employee operations beyond the generic set: a cached list and its clearing, a main
 * list, today's list with a hasTurnIn flag that defaults to false, and a turn number.
 */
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
}
