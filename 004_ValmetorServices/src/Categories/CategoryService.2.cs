using System;
using System.Collections.Generic;
using System.Linq;
using Valmetor.Core.Caching;
using Valmetor.Core.Domain.Categories;
using Valmetor.Core.Data;
using Valmetor.Repositories.Categories;

namespace Valmetor.Services.Categories
{
    public interface ICategoryService : IService<Category>
    {
        List<Category> GetListDeQuyWithOrderBy(List<Category> listResult, string type, string param, string site, string lang, Func<IQueryable<Category>, IOrderedQueryable<Category>> orderBy);
        List<Category> GetListDeQuy(List<Category> listResult, string type, string param, int idIgnore, string site, string lang);
        List<Category> GetChildList(List<Category> listResult = null, int id = 0);
        int GetOrderLast(int parentID, string type);
        List<Category> GetListFromCache(string site, string lang);
        void ClearCache(string site, string lang);
    }

    public partial class CategoryService : ServiceBase<ICategoryRepository, Category>, ICategoryService
    {
        private readonly ICategoryRepository _paramRepository;
        public CategoryService(ICategoryRepository paramRepository, IUnitOfWork uOW) : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;
        }

        /// <summary>
        /// Builds the active category tree for one type, site and language, starting at the
        /// children of param. Every node triggers another repository query, so N nodes cost N + 1
        /// queries. The listResult passed in is replaced, not added to.
        /// </summary>
        public virtual List<Category> GetListDeQuyWithOrderBy(
            List<Category> listResult,
            string type, string param,
            string site, string lang,
            Func<IQueryable<Category>, IOrderedQueryable<Category>> orderBy)
        {
            // Sorting runs in the query. ParentID is matched after ToList, in memory, against
            // param converted with ToInt.
            listResult = _paramRepository.GetList().Where(x =>
                x.Activity
                && x.ModuleType == type
                && x.Site == site
                && x.Language == lang).OrderBy(orderBy).ToList().Where(o => o.ParentID == param.ToInt()).ToList();
            if (listResult != null)
            {
                foreach (var item in listResult)
                {
                    item.ListChildren = GetListDeQuyWithOrderBy(item.ListChildren, type, item.ID.ToString(), site, lang, orderBy);
                }
            }
            return listResult;
        }

        /// <summary>
        /// Same tree, sorted by Order. Excluding idIgnore also drops its whole subtree, because its
        /// children are only reached through it.
        /// </summary>
        public virtual List<Category> GetListDeQuy(
            List<Category> listResult,
            string type, string param,
            int idIgnore,
            string site, string lang)
        {
            listResult = _paramRepository.GetList().Where(x =>
                x.Activity
                && x.ID != idIgnore
                && x.ModuleType == type
                && x.Site == site
                && x.Language == lang).OrderBy("Order").ToList().Where(o => o.ParentID == param.ToInt()).ToList();
            if (listResult != null)
            {
                foreach (var item in listResult)
                {
                    item.ListChildren = GetListDeQuy(item.ListChildren, type, item.ID.ToString(), idIgnore, site, lang);
                }
            }
            return listResult;
        }

        /// <summary>
        /// Lay tat cac cac nhanh con
        /// </summary>
        /// <param name="id">id goc</param>
        public List<Category> GetChildList(List<Category> listResult = null, int id = 0)
        {
            // Loads every category with no site, language or activity filter. An unknown id starts
            // the walk from an empty list.
            var listAll = _paramRepository.GetList().ToList();

            var list = new List<Category>();
            var info = listAll.FirstOrDefault(p => p.ID == id);
            if (info != null) list.Add(info);
            return GetChildList(listAll, list);
        }

        /// <summary>
        /// Next sibling order under one parent and type: highest Order + 1, or 1 when there are
        /// none. For example, orders 1, 2 and 5 give 6. Site and language are not considered.
        /// </summary>
        public int GetOrderLast(int parentID, string type)
        {
            var query = _paramRepository.GetList(o => o.ParentID == parentID && o.ModuleType == type).OrderByDescending(o => o.Order);
            if (query.Any()) return query.First().Order + 1;
            return 1;
        }

        //Phục vụ cache
        public virtual List<Category> GetListFromCache(string site, string lang)
        {
            // Key is prefix + site + lang with no separator, e.g. "Category_" + "main" + "en"
            // gives "Category_mainen". Inactive rows are included. This Get overload takes no
            // expiry arguments.
            var inMemoryCache = new InMemoryCache();
            return inMemoryCache.Get(CacheKeys.GeneralCacheKey.Category + site + lang,
                () => _paramRepository.GetList().Where(o => o.Site == site && o.Language == lang).ToList());
        }

        public virtual void ClearCache(string site, string lang)
        {
            var inMemoryCache = new InMemoryCache();
            inMemoryCache.Clear(CacheKeys.GeneralCacheKey.Category + site + lang);
        }
    }
}
