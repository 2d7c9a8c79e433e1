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
    public class TodoService : ServiceBase<ITodoRepository, Todo>, ITodoService
    {

        private readonly ITodoRepository _paramRepository;


        public TodoService(ITodoRepository paramRepository, IUnitOfWork uOW)
            : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;

        }


    }
}
