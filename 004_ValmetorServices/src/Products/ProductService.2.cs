using System.Collections.Generic;
using System.Linq;
using Valmetor.Core.Caching;
using Valmetor.Core.Domain.Products;
using Valmetor.Core.Data;
using Valmetor.Repositories.Categories;
using Valmetor.Repositories.Products;

namespace Valmetor.Services.Products
{
    public interface IProductService : IService<Product>
    {
        List<Product> GetListFromCache(string site, string lang);
        void ClearCache(string site, string lang);
        int GetOrderLast(string type);
        int GetOrderOnlilneLast(int cid);
    }

    public class ProductService : ServiceBase<IProductRepository, Product>, IProductService
    {
        private readonly IProductRepository _paramRepository;
        public ProductService(IProductRepository paramRepository, IUnitOfWork uOW) : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;
        }

        /// <summary>
        /// Next order for a module type: highest Order + 1, or 1 when empty. Counts across all
        /// sites and languages.
        /// </summary>
        public int GetOrderLast(string type)
        {
            var query = _paramRepository.GetList(o => o.ModuleType == type).OrderByDescending(o => o.Order);
            if (query.Any()) return query.First().Order + 1;
            return 1;
        }

        /// <summary>
        /// Looks only at the product whose ID equals cid and is flagged Novelty. Gives its Order +
        /// 1, or 1 when it is absent or not flagged.
        /// </summary>
        public int GetOrderOnlilneLast(int cid)
        {
            var query = _paramRepository.GetList(o => o.ID == cid && o.Novelty).OrderByDescending(o => o.Order);
            if (query.Any()) return query.First().Order + 1;
            return 1;
        }

        //Phục vụ cache
        public virtual List<Product> GetListFromCache(string site, string lang)
        {
            // Key is "Product_" + site + lang, e.g. "Product_mainen". No expiry arguments are
            // given, and inactive rows are included.
            var inMemoryCache = new InMemoryCache();
            return inMemoryCache.Get(CacheKeys.GeneralCacheKey.Product + site + lang,
                () => _paramRepository.GetList().Where(o => o.Site == site && o.Language == lang).ToList());
        }

        public virtual void ClearCache(string site, string lang)
        {
            var inMemoryCache = new InMemoryCache();
            inMemoryCache.Clear(CacheKeys.GeneralCacheKey.Product + site + lang);
        }

    }
}
