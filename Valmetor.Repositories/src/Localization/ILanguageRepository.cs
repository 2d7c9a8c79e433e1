/*
 * Contract for language data access: it adds lookup by key, both blocking and awaitable, to the
 * general repository and list contracts.
 */
using System.Threading.Tasks;
using Valmetor.Core.Data;
using Valmetor.Core.Domain.Localization;

namespace Valmetor.Repositories.Localization
{
    public interface ILanguageRepository : IRepository<Language>, IListRepository
    {
        Language FindByKey(string key);
        Task<Language> FindByKeyAsync(string key);
    }
}
