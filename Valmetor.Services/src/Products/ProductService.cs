/*
 * Manages Product records on top of ServiceBase. It pads empty names before insert and update,
 * finds the highest ordering values, and caches the product list per site and language. Its Save
 * writes the data_change_product marker after each commit. GetListFromCache and ClearCache must
 * build the same key, or clearing will not reach the cached list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Caching;
using Valmetor.Core;
using Valmetor.Core.Caching;
using Valmetor.Core.Data;
using Valmetor.Core.Domain.Products;
using Valmetor.Data;

using Valmetor.Repositories.Configs;
using Valmetor.Repositories.Products;

namespace Valmetor.Services.Products
{
    public class ProductService : ServiceBase<IProductRepository, Product>, IProductService
    {
        private readonly IProductRepository _paramRepository;
        private readonly IConfigRepository _configRepository;


        public ProductService(IProductRepository paramRepository, IConfigRepository configRepository, IUnitOfWork uOW)
            : base(paramRepository, uOW)
        {
            _paramRepository = paramRepository;
            _configRepository = configRepository;
        }

        /// <summary>
        /// When StringExtensions.IsEmpty reports the name as empty, a single space is appended
        /// before the entity goes to the repository. For example, an empty name is stored as " ".
        /// </summary>
        public override void Insert(Product entity)
        {
 
            if (StringExtensions.IsEmpty(entity.Name))
            {
                entity.Name = entity.Name + " ";
            }
            base.Insert(entity);
        }
        /// <summary>
        /// Applies the same padding of empty names as Insert, so updated rows follow the same
        /// naming rule.
        /// </summary>
        public override void Update(Product entity)
        {
 
            if (StringExtensions.IsEmpty(entity.Name))
            {
                entity.Name = entity.Name + " ";
            }

            base.Update(entity);
        }

        public virtual int GetOrderLast(string type = "")
        {
            return _paramRepository.GetOrderLast(type);
        }
        /// <summary>
        /// Looks only at rows whose Type equals "service" and whose cID is present and equals cid.
        /// It sorts them by OrderOnline from highest to lowest and keeps the first row. For
        /// example, values 3, 7 and 5 give 7, and no matching row gives 0.
        /// </summary>
        public virtual int GetOrderOnlilneLast(int cid)
        {
            var  item = this.GetList(i => i.Type.Equals("service") && i.cID.HasValue && i.cID.Value.Equals(cid), o => o.OrderByDescending(i => i.OrderOnline)).Take(1).SingleOrDefault();
            if (item == null)
            {
                item = new Product();
                item.OrderOnline = 0;
            }
            return item.OrderOnline;
        }
        /// <summary>
        /// Lay danh sách sản phẩm từ Cache
        /// </summary>
        /// <param name="site"></param>
        public virtual List<Product> GetListFromCache(string site, string lang)
        {
            InMemoryCache cacheManage = new InMemoryCache();

            // The key joins site and lang, so site "a" with lang "vi" becomes Products_a_vi. On a
            // miss, the loader keeps rows where IsDelete is not true (null or false), sorted by
            // Order. ToList builds the list before it is cached.
            var data = cacheManage.Get<List<Product>>("Products_" + site + "_" + lang, null, Cache.NoAbsoluteExpiration, TimeSpan.FromHours(12), () =>
            {
                var query = _paramRepository.GetList(i => i.Site.Equals(site) && i.IsDelete != true && i.Lang.Equals(lang), o => o.OrderBy(i => i.Order));

                var list = query.ToList();


                return list;
            });

            return data;
        }
        /// <summary>
        /// Xóa Cache
        /// </summary>
        public virtual void ClearCache(string site, string lang)
        {
            InMemoryCache cacheManage = new InMemoryCache();
            // Must use exactly the key format of GetListFromCache, or the cached list for that
            // site and language stays in place.
            cacheManage.Clear("Products_" + site + "_" + lang);
        }
        /// <summary>
        /// Commits first and writes data_change_product afterwards, so the marker is set only when
        /// the commit does not throw.
        /// </summary>
        public override int Save()
        {
            var row= base.Save();

            _configRepository.SetChangeDB("data_change_product", Services.Globals.GuidCpuValue);

            return row;
        }
    }
}
