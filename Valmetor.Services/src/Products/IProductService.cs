/*
 * Declares product operations beyond the generic set: a cached list and its clearing, both taking
 * site and lang, the last order value by type, and GetOrderOnlilneLast for a cid.
 */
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
}
