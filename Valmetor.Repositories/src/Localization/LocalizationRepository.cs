/*
 * Storage for locale string resources that adds nothing to the shared base repository behaviour
 * built from the injected database factory.
 */
using Valmetor.Core.Data;
using Valmetor.Core.Domain.Localization;
using Valmetor.Data;

namespace Valmetor.Repositories.Localization
{
    public class LocalizationRepository : RepositoryBase<LocaleStringResource>, ILocalizationRepository
    {
        public LocalizationRepository(IDatabaseFactory databaseFactory) : base(databaseFactory)
        {
        }
    }
}
