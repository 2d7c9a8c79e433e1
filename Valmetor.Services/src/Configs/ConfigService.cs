/*
 * Gives key-based access to config entries, each addressed by key, site and language. Every method
 * hands its arguments straight to IConfigRepository, and persistence goes through ServiceBase and
 * the unit of work. The service adds no logic of its own, so lookup, existence and upsert rules
 * live in the repository.
 */
using Valmetor.Core.Data;
using Valmetor.Core.Domain.Configs;
using Valmetor.Repositories.Configs;
using System.Collections.Generic;
using Valmetor.Repositories.Categories;
using Valmetor.Core.Caching;

namespace Valmetor.Services.Configs
{
    /// <summary>
    /// Service quản lý param
    /// </summary>
    public class ConfigService : ServiceBase<IConfigRepository, Config>, IConfigService
    {
        #region Fields

        private readonly IConfigRepository _paramRepository;

        #endregion

        #region Ctor

        /// <summary>
        /// Initializes a new instance of the service class.
        /// </summary>
        /// <param name="paramRepository">The repository.</param>
        /// <param name="uOW">Unit of work.</param>
        public ConfigService(IConfigRepository paramRepository,IUnitOfWork uOW) : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;
         
        }

        #endregion

        #region Methods

        public virtual Config Find(string key,string site, string lang)
        {
            return _paramRepository.Find(key, site, lang);
        }

        public virtual string GetContent(string key, string site, string lang)
        {
            return _paramRepository.GetContent(key, site, lang);
        }

        /// <summary>
        /// Hands the repository a config list the caller has already loaded, along with the key,
        /// site and language.
        /// </summary>
        public virtual string GetContent(string key, string site, string lang, List<Config> listAll)
        {
            return _paramRepository.GetContent(key, site, lang, listAll);
        }

        public virtual bool CheckExist(string key, string site, string lang)
        {
            return _paramRepository.CheckExist(key, site, lang);
        }

        public virtual bool InsertOrUpdate(Config item)
        {
            return _paramRepository.InsertOrUpdate(item);
        }
        /// <summary>
        /// Upsert addressed by the key, site and language triple; content and user ID are passed on
        /// as given.
        /// </summary>
        public virtual bool InsertOrUpdate(string key, string site, string lang, string content, string userID)
        {
            return _paramRepository.InsertOrUpdate(key, site, lang, content, userID);
        }
        #endregion

    }
}
