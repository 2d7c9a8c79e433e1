using System;
using System.Collections.Generic;
using System.Linq;
using Valmetor.Core.Caching;
using Valmetor.Core.Domain.Configs;
using Valmetor.Core.Data;
using Valmetor.Repositories.Configs;
using Valmetor.Utility;

namespace Valmetor.Services.Configs
{
    public interface IConfigService : IService<Config>
    {
        Config Find(string key, string site, string lang);
        string GetContent(string key, string site, string lang);
        string GetContent(string key, string site, string lang, List<Config> listAll);
        bool CheckExist(string key, string site, string lang);
        bool InsertOrUpdate(Config item);
        bool InsertOrUpdate(string key, string site, string lang, string content, string userID);
    }

    public class ConfigService : ServiceBase<IConfigRepository, Config>, IConfigService
    {
        private readonly IConfigRepository _paramRepository;
        public ConfigService(IConfigRepository paramRepository, IUnitOfWork uOW) : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;
        }

        /// <summary>
        /// Returns the first row matching key, site and language, or null. With duplicates, the
        /// query does not define which one comes back.
        /// </summary>
        public Config Find(string key, string site, string lang)
        {
            return _paramRepository.GetList().FirstOrDefault(o => o.Key == key && o.Site == site && o.Language == lang);
        }

        /// <summary>
        /// Returns "" and never null when the key is missing, so callers cannot tell a missing row
        /// from empty content.
        /// </summary>
        public string GetContent(string key, string site, string lang)
        {
            var res = Find(key, site, lang);
            if (res != null)
                return res.Content;
            return "";
        }

        /// <summary>
        /// Searches a list the caller already loaded, avoiding a query per key. listAll must not be
        /// null.
        /// </summary>
        public string GetContent(string key, string site, string lang, List<Config> listAll)
        {
            var res = listAll.FirstOrDefault(o => o.Key == key && o.Site == site && o.Language == lang);
            if (res != null)
                return res.Content;
            return "";
        }

        public bool CheckExist(string key, string site, string lang)
        {
            var item = GetList().FirstOrDefault(o => o.Key == key && o.Site == site && o.Language == lang);
            if (item != null) return true;
            return false;
        }

        /// <summary>
        /// Upserts on (Key, Site, Language). On update only Content, UserID and DateUpdated are
        /// copied and the passed item is not saved. Each branch saves at once, and the result is
        /// always true; failures surface as exceptions.
        /// </summary>
        public bool InsertOrUpdate(Config item)
        {
            var exist = Find(item.Key, item.Site, item.Language);
            if (exist != null)
            {
                exist.Content = item.Content;
                exist.UserID = item.UserID;
                // ToShortDateString has no time of day and follows the current culture's date
                // format.
                exist.DateUpdated = Common.FormatDateTimeMySql(DateTime.Now.ToShortDateString());
                Update(exist);
            }
            else
            {
                item.DateCreated = Common.FormatDateTimeMySql(DateTime.Now.ToShortDateString());
                Insert(item);
            }
            return true;
        }

        /// <summary>
        /// Same upsert as above, built from loose values. A new row gets only DateCreated, never
        /// DateUpdated.
        /// </summary>
        public bool InsertOrUpdate(string key, string site, string lang, string content, string userID)
        {
            var exist = Find(key, site, lang);
            if (exist != null)
            {
                exist.Content = content;
                exist.UserID = userID;
                exist.DateUpdated = Common.FormatDateTimeMySql(DateTime.Now.ToShortDateString());
                Update(exist);
            }
            else
            {
                exist = new Config();
                exist.Key = key;
                exist.Site = site;
                exist.Language = lang;
                exist.Content = content;
                exist.UserID = userID;
                exist.DateCreated = Common.FormatDateTimeMySql(DateTime.Now.ToShortDateString());
                Insert(exist);
            }
            return true;
        }
    }
}
