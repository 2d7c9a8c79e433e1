/*
 * Builds category trees from the inherited GetList and Find queries, linking each category to its
 * Parent id, with Parent 0 marking a root. The GetListDeQuy methods load one type, site and
 * language once and then recurse over that list in memory, emitting each category followed by its
 * subtree and setting Param as a display prefix. GetChildList instead queries the store again at
 * every level.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using System.Data.SqlClient;
using Valmetor.Core;
using Valmetor.Data.Infrastructure;
using Valmetor.Data;
using Valmetor.Core.Domain.Categories;
using Valmetor.Core.Data;

namespace Valmetor.Repositories.Categories
{
    public class CategoryRepository : RepositoryBase<Category>, ICategoryRepository
    {

        public CategoryRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {
        }
        private static string SqlText(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }
        /// <summary>
        /// Returns the largest Order among categories with this type and parent, or 0 through the
        /// fallback Category when there are none.
        /// </summary>
        public virtual int GetOrderLast(int parentID = 0, string type = "")
        {
            Category c = GetList(i => i.Type == type && i.Parent == parentID, o => o.OrderByDescending(i => i.Order)).Take(1).SingleOrDefault() ?? new Category { Order = 0 };
            return c.Order;
        }
        public virtual List<Category> GetListDeQuyWithOrderBy(List<Category> listResult, string type, string param, string site, string lang, Func<IQueryable<Category>, IOrderedQueryable<Category>> orderBy)
        {
            List<Category> ListAll = GetList(i => i.Type == type && i.Lang == lang && i.Site == site, o => o.OrderBy(i => i.Order)).ToList();
            listResult = GetListDeQuy(listResult, ListAll, type, param, 0, 10, 10, orderBy);
            return listResult;
        }
        /// <summary>
        /// Appends to listResult depth first, filtering ListAll in memory. levelSub is reset to
        /// level at the roots and decremented per level, so with level 10 a root's children see 9,
        /// depth-nine items see 1, and depth-ten items reach 0 and are left out.
        /// </summary>
        protected List<Category> GetListDeQuy(List<Category> listResult, List<Category> ListAll, string type, string param, int parent, int level, int levelSub, Func<IQueryable<Category>, IOrderedQueryable<Category>> orderBy)
        {
            if (listResult == null) listResult = new List<Category>();
            if (levelSub > 0)
            {
                IEnumerable<Category> listItems = ListAll.Where(c => { return c.Parent.Equals(parent); });
                if (orderBy == null) listItems = listItems.OrderBy(i => i.Order);
                else listItems = orderBy(listItems.AsQueryable());
                if (parent.Equals(0)) levelSub = level;
                else levelSub--;
                if (levelSub > 0)
                {
                    foreach (var item in listItems)
                    {
                        // Roots get an empty Param and first-level children get the caller's
                        // param; each further level adds three &nbsp; in front. Param is written
                        // onto the loaded entities themselves.
                        item.Param = parent.Equals(0) ? string.Empty : param;
                        listResult.Add(item);
                        GetListDeQuy(listResult, ListAll, type, (parent.Equals(0) ? param : string.Format(@"&nbsp;&nbsp;&nbsp;{1}", param, item.Param)), item.Id, level, levelSub, orderBy);
                    }
                }
            }
            return listResult;
        }
        /// <summary>
        /// Leaving out idIgnore also drops its whole subtree, because items are reached only
        /// through their parents.
        /// </summary>
        public virtual List<Category> GetListDeQuy(List<Category> listResult = null, string type = "", string param = "", int idIgnore = 0, string site = "", string lang = "")
        {
            List<Category> ListAll = GetList(i => i.Id != idIgnore && i.Type == type && i.Lang == lang && i.Site == site, o => o.OrderBy(i => i.Order)).ToList();
            listResult = GetListDeQuy(listResult, ListAll, type, param, 0, 10, 10, null);
            return listResult;
        }
        public virtual List<Category> GetChildList(List<Category> listResult = null, int id = 0)
        {
            // Only the outermost call, which passes no list, looks up the starting category. The
            // result is that category and then its descendants depth first, or an empty list when
            // id is not found.
            if (listResult == null)
            {
                listResult = new List<Category>();
                var c1 = Find(id);
                if (c1 == null) return listResult;
                listResult.Add(c1);
            }
            var childList = GetList(i => i.Parent == id, o => o.OrderBy(i => i.Order)).ToList();
            foreach (var item in childList)
            {
                listResult.Add(item);
                GetChildList(listResult, item.Id);
            }
            return listResult;
        }
    }
}
