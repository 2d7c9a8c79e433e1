/*
 * Declares config lookups by key, site and language: finding the entry, reading its content
 * (optionally from a list the caller supplies), checking that it exists, and inserting or updating
 * either a whole entry or its parts with an optional user ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valmetor.Core.Caching;
using Valmetor.Core.Domain.Configs;
using Valmetor.Core.Data;
using Valmetor.Repositories.Configs;

namespace Valmetor.Services.Configs
{
    public interface IConfigService : IService<Config>
    {
        Config Find(string key, string site, string lang);
        string GetContent(string key, string site, string lang);
        string GetContent(string key, string site, string lang, List<Config> listAll);
        bool CheckExist(string key, string site, string lang);
        bool InsertOrUpdate(Config item);
        bool InsertOrUpdate(string key, string site, string lang, string content, string userID = "");
    }
}
