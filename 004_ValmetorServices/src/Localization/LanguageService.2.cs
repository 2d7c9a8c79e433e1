using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;
using Valmetor.Core.Domain.Localization;
using Valmetor.Core.Data;
using Valmetor.Repositories.Localization;

namespace Valmetor.Services.Localization
{
    public interface ILanguageService : IService<Language>, IListService
    {
        int GetDefaultLanguageId();
        Language FindByKey(string key);
        Task<Language> FindByKeyAsync(string key);
    }

    public class LanguageService : ServiceBase<ILanguageRepository, Language>, ILanguageService
    {
        private readonly ILanguageRepository _paramRepository;
        public LanguageService(ILanguageRepository paramRepository, IUnitOfWork uOW) : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;
        }

        /// <summary>
        /// Waits synchronously on GetListAsync. Returns the ID of the first language flagged
        /// DefaultLanguage, or 0 when none is flagged.
        /// </summary>
        public int GetDefaultLanguageId()
        {
            var list = GetListAsync();
            return list.Result.FirstOrDefault(a => a.DefaultLanguage)?.ID ?? 0;
        }

        public Language FindByKey(string key)
        {
            return _paramRepository.GetList().Where(o => o.Key == key).FirstOrDefault();
        }

        /// <summary>
        /// Evaluated by the database through Entity Framework; null when no key matches.
        /// </summary>
        public async Task<Language> FindByKeyAsync(string key)
        {
            return await GetList().Where(o => o.Key == key).FirstOrDefaultAsync();
        }

        /// <summary>
        /// Returns the count of all language rows, whatever type is passed.
        /// </summary>
        public async Task<int> GetOrderLast(string type = "")
        {
            return await GetList().CountAsync();
        }
    }
}
