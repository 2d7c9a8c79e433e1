/*
 * Language lookups for the service layer, each handed straight to the language repository that the
 * constructor also passes, with the unit of work, to the ServiceBase constructor.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Valmetor.Core.Domain.Localization;
using Repo = Valmetor.Repositories.Localization;
using Valmetor.Core.Data;

namespace Valmetor.Services.Localization
{
    public class LanguageService : ServiceBase<Repo.ILanguageRepository, Language>, ILanguageService
    {
        private readonly Repo.ILanguageRepository _paramRepository;
        public LanguageService(Repo.ILanguageRepository paramRepository, IUnitOfWork uOW) :base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;
        }

        #region Language

        /// <summary>
        /// Returns the constant 1 without consulting the repository, so it does not change with the
        /// stored languages.
        /// </summary>
        public virtual int GetDefaultLanguageId()
        {
            return 1;
        }

        #endregion

        #region List
        /// <summary>
        /// The type filter defaults to an empty string and is passed through unchanged, so what an
        /// empty type selects is decided by the repository.
        /// </summary>
        public virtual async Task<int> GetOrderLast(string type = "")
        {
            return await _paramRepository.GetOrderLast(type);
        }

        #endregion

        #region FindByKey
        public virtual Language FindByKey(string key)
        {
            return _paramRepository.FindByKey(key);
        }
        /// <summary>
        /// Asynchronous counterpart of FindByKey; it awaits the same repository lookup by key.
        /// </summary>
        public virtual async Task<Language> FindByKeyAsync(string key)
        {
            return await _paramRepository.FindByKeyAsync(key);
        }
        #endregion

    }

}
