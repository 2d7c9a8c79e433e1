/*
 * Serves categories through ICategoryRepository. Order lookups and recursive list building go
 * straight to the repository. Service and product categories for each site and language are kept
 * in an in-memory cache, under a key built from site and lang. ClearCache builds the same key, so
 * GetListFromCache and ClearCache must keep the same format. Save writes the data_change_product
 * entry through the config repository before the base save runs.
 */
using Valmetor.Core.Data;
using Valmetor.Core.Domain.Categories;
using Valmetor.Repositories.Categories;
using System;
using System.Collections.Generic;
using Valmetor.Core;
using Valmetor.Core.Domain.Configs;
using Valmetor.Core.Caching;
using System.Linq;

namespace Valmetor.Services.Categories
{
    /// <summary>
    /// Service quản lý danh mục bài viết
    /// </summary>
    public class CategoryService : ServiceBase<ICategoryRepository, Category>, ICategoryService
	{
		#region Fields

		/// <summary>
		/// Same repository instance the base class receives, kept with its specific type so
		/// category queries such as GetOrderLast and GetListDeQuy are reachable.
		/// </summary>
		private readonly ICategoryRepository _paramRepository;
		private readonly Repositories.Configs.IConfigRepository _configRepository;


		#endregion

		#region Ctor

		/// <summary>
		/// Initializes a new instance of the service class.
		/// </summary>
		/// <param name="paramRepository">The repository.</param>
		/// <param name="uOW">Unit of work.</param>
		public CategoryService(ICategoryRepository paramRepository, Repositories.Configs.IConfigRepository configRepository, IUnitOfWork uOW) : base(paramRepository, uOW)
		 {
			 _paramRepository = paramRepository;
			 _configRepository = configRepository;
		 }

		#endregion

		#region Methods

		/// <summary>
		/// Hàm lấy order lớn nhất theo parent và type
		/// </summary>
		/// <param name="parentID"></param>
		/// <returns></returns>
		public virtual int GetOrderLast(int parentID = 0, string type = "")
        {
            // With the defaults, parentID 0 and an empty type are passed on unchanged.
            return _paramRepository.GetOrderLast(parentID, type);
        }
        public virtual List<Category> GetListDeQuyWithOrderBy(List<Category> listResult, string type, string param, string site, string lang, Func<IQueryable<Category>, IOrderedQueryable<Category>> orderBy)
        {
            return _paramRepository.GetListDeQuyWithOrderBy( listResult,  type,  param, site,  lang, orderBy);
        }

        public virtual List<Category> GetListDeQuy(List<Category> listResult, string type, string param, int idIgnore, string site, string lang)
        {
            return _paramRepository.GetListDeQuy(listResult, type, param, idIgnore, site, lang);
        }

        public virtual List<Category> GetChildList(List<Category> listResult = null, int id = 0)
        {
            return _paramRepository.GetChildList(listResult, id);
        }

        public virtual List<Category> GetListFromCache(string site, string lang)
        {
            var cachingProvider = new InMemoryCache();
            // The key is Categories_ plus site, an underscore and lang, so site main and lang vn
            // give Categories_main_vn. The call passes NoAbsoluteExpiration and a 12-hour
            // TimeSpan.
            return cachingProvider.Get("Categories_" + site + "_" + lang, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromHours(12), () =>
            {
                // Loader for the key: only types service or product that match site and lang,
                // sorted by Order and materialised with ToList.
                return _paramRepository.GetList(i => (i.Type.Equals("service") || i.Type.Equals("product")) && i.Site.Equals(site) && i.Lang.Equals(lang), o => o.OrderBy(i => i.Order)).ToList();
            });
        }

        public virtual void ClearCache(string site, string lang)
        {
            var cachingProvider = new InMemoryCache();
            // Removes only the entry for this site and language pair; entries for other pairs are
            // not touched.
            cachingProvider.Clear("Categories_" + site + "_" + lang);

        }
		public override int Save()
		{
			// Marks product data as changed for site and lang all, with Globals.GuidCpuValue as
			// content and an empty user ID. This call is issued before base.Save.
			_configRepository.InsertOrUpdate("data_change_product", "all", "all", Globals.GuidCpuValue, "");
			return base.Save();
		}
		#endregion

	}
}
