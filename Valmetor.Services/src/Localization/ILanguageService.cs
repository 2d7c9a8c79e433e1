/*
 * Declares lookups of a language by key, both sync and async, and the default language's ID.
 * Through IListService it also declares the async last-order value.
 */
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
}
