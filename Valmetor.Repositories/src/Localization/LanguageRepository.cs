/*
 * Language storage built on the shared base repository. It adds a query for the highest Order
 * value, plus key lookups that fall back to the language with the lowest Id when no alias matches.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Valmetor.Core.Data;
using Valmetor.Core.Domain.Localization;
using Valmetor.Data;

namespace Valmetor.Repositories.Localization
{
    public class LanguageRepository : RepositoryBase<Language>, ILanguageRepository
    {
        public LanguageRepository(IDatabaseFactory databaseFactory) : base(databaseFactory)
        {
        }

        /// <summary>
        /// Sorts by Order descending and reads the first row. An empty table yields 0; for example,
        /// orders 1, 4 and 2 give 4.
        /// </summary>
        public async virtual Task<int> GetOrderLast(string type = "")
        {
            var list = await GetListAsync(orderBy: o => o.OrderByDescending(i => i.Order));
            var item = list.Take(1).SingleOrDefault() ?? new Language { Order = 0 };
            return item.Order;
        }

        public virtual Language FindByKey(string key = "")
        {
            // Take(1) before SingleOrDefault keeps duplicate aliases from throwing. If the table
            // is empty, the fallback query also finds nothing and null is returned.
            var item = GetList(i => i.Alias.Equals(key)).Take(1).SingleOrDefault();
            if (item == null)
            {
                item = GetList(orderBy: o => o.OrderBy(i => i.Id)).Take(1).SingleOrDefault();
            }

            return item;
        }

        public async virtual Task<Language> FindByKeyAsync(string key = "")
        {
            // Awaited version of FindByKey. When the alias is missing, it runs a second query for
            // the lowest-Id language.
            var list = await GetListAsync(i => i.Alias.Equals(key));
            var item = list.Take(1).SingleOrDefault();
            if (item == null)
            {
                list = await GetListAsync(orderBy: o => o.OrderBy(i => i.Id));
                item = list.Take(1).SingleOrDefault();
            }

            return item;
        }

    }
}
