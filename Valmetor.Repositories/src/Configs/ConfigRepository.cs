using System.Collections.Generic;
using System.Linq;
using Valmetor.Core.Domain.Configs;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;
using Valmetor.Core.Data;

namespace Valmetor.Repositories.Configs
{
    public class ConfigRepository : RepositoryBase<Config>, IConfigRepository
    {

        public ConfigRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {
        }

        /// <summary>
        /// Returns the first row matching all three of key, site and lang, or null when none
        /// matches.
        /// </summary>
        public virtual Config Find(string key, string site, string lang)
        {
            var c = GetList(i => i.Key == key && i.Site == site && i.Lang == lang)
                .Take(1)
                .SingleOrDefault();
            return c;
        }

        /// <summary>
        /// A null value stays null, so the filter would contain an empty literal rather than an IS
        /// NULL test.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public virtual string GetContent(string key, string site, string lang)
        {
            var c = Find(key, site, lang);
            // A missing setting yields an empty string, never null.
            return c == null ? string.Empty : c.Content;
        }

        /// <summary>
        /// Searches an already loaded list instead of the database; matching is case-sensitive and
        /// throws if any entry has a null Key, Site or Lang.
        /// </summary>
        public virtual string GetContent(string key, string site, string lang,List<Config> listAll)
        {
            var c = listAll.Where(i => i.Key.Equals(key) && i.Site.Equals(site) && i.Lang.Equals(lang))
                .Take(1)
                .SingleOrDefault();
            return c == null ? string.Empty : c.Content;
        }

        /// <summary>
        /// Kiem tra Key trong du lieu co ton valmetor hay chua
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public virtual bool CheckExist(string key, string site, string lang)
        {
            var c = Find(key, site, lang);
            return c != null;
        }

        /// <summary>
        /// Cap nhat thong tin. Neu key chua ton valmetor thi thuc hien luu moi
        /// </summary>
        /// <param name="item">Thuc the cap nhat. Bat buoc phai co Key</param>
        /// <returns></returns>
        public virtual bool InsertOrUpdate(Config item)
        {
            // Check and write are separate steps, so two callers inserting the same key at once
            // can both take the insert branch.
            if (CheckExist(item.Key, item.Site, item.Lang))
                Update(item);
            else
                Insert(item);
            // Always returns true; failures surface only as exceptions from Update or Insert.
            return true;
        }

        public virtual bool InsertOrUpdate(string key, string site, string lang, string content, string userID)
        {
            // Find runs twice here, once inside CheckExist and again to fetch the row to change.
            if (CheckExist(key, site, lang))
            {
                var i = Find(key, site, lang);
                i.Content = content;
                i.UpdatedDate = System.DateTime.Now;
                // The previous UpdatedByID is kept when no user id is given.
                if (userID.HasValue())
                    i.UpdatedByID = userID;
                Update(i);
            }
            else
            {
                var n = new Config();
                n.Key = key;
                n.Content = content;
                n.Site = site;
                n.Lang = lang;
                n.UpdatedDate = System.DateTime.Now;
                if (userID.HasValue())
                    n.UpdatedByID = userID;
                Insert(n);
            }

            return true;
        }

        /// <summary>
        /// The same upsert as the base's T-SQL, through the EF set: every row of key gets
        /// guidClient as Content; a missing key gets a new row with Site and Lang "all". Returns
        /// the save count.
        /// </summary>
        public override int SetChangeDB(string key = "", string guidClient = "")
        {
            key = key ?? string.Empty;
            var rows = GetList(i => i.Key == key).ToList();
            foreach (var row in rows)
                row.Content = guidClient ?? string.Empty;
            if (rows.Count == 0)
                Insert(new Config { Key = key, Content = guidClient ?? string.Empty, Site = "all", Lang = "all" });
            return DataContext.Commit();
        }
    }
}
