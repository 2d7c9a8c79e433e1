/*
 * Declares Product data access, adding GetOrderLast keyed by a type string.
 */
using Valmetor.Core.Domain.Products;
using Valmetor.Core.Data;

namespace Valmetor.Repositories.Products
{
    public interface IProductRepository : IRepository<Product>
    {
        int GetOrderLast(string type);
    }
}
