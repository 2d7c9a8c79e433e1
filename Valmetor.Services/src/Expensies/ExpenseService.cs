/*
 * Provides an Expense service that is built entirely on ServiceBase. ServiceBase passes each list,
 * find, insert, update and delete call to the injected repository and commits through the unit of
 * work.
 */
using System.Linq.Expressions;
using Valmetor.Async;
using Valmetor.Core;
using Valmetor.Core.Data;

using Valmetor.Core.Domain.Expensies;
using Valmetor.Core.Html;
using Valmetor.Data;
using Valmetor.Repositories.Expensies;

namespace Valmetor.Services.Expensies
{
    public class ExpenseService : ServiceBase<IExpenseRepository, Expense>, IExpenseService
    {

        private readonly IExpenseRepository _paramRepository;


        public ExpenseService(IExpenseRepository paramRepository, IUnitOfWork uOW)
            : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;

        }



    }
}
