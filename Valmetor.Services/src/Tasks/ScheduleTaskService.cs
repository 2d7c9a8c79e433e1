/*
 * Serves ScheduleTask records through ServiceBase and adds no behaviour of its own. Lists, lookups
 * and changes go to the injected repository, and Save or SaveAsync commits them through the shared
 * unit of work.
 */
using System.Linq.Expressions;
using Valmetor.Async;
using Valmetor.Core;
using Valmetor.Core.Data;

using Valmetor.Core.Domain.Tasks;
using Valmetor.Core.Html;
using Valmetor.Data;
using Valmetor.Repositories.Tasks;

namespace Valmetor.Services.Tasks
{
    public class ScheduleTaskService : ServiceBase<IScheduleTaskRepository, ScheduleTask>, IScheduleTaskService
    {

        private readonly IScheduleTaskRepository _paramRepository;


        public ScheduleTaskService(IScheduleTaskRepository paramRepository, IUnitOfWork uOW)
            : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;

        }


    }
}
