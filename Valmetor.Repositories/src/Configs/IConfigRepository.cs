/*
 * Declares configuration lookups keyed by key, site and lang, along with an existence check and
 * insert-or-update writes.
 */
using System.Collections.Generic;
using Valmetor.Core.Domain.Configs;
using Valmetor.Core.Data;

namespace Valmetor.Repositories.Configs
{
    public interface IConfigRepository : IRepository<Config>
    {
        Config Find(string key, string site, string lang);
        string GetContent(string key, string site, string lang);
        /// <summary>
        /// This overload also takes listAll, a caller-supplied list of Config entries.
        /// </summary>
        string GetContent(string key, string site, string lang, List<Config> listAll);
        bool CheckExist(string key, string site, string lang);
        bool InsertOrUpdate(Config item);
        bool InsertOrUpdate(string key, string site, string lang, string content, string userID);
    }
}
