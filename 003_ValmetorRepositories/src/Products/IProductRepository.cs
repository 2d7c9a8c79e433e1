using Valmetor.Core.Domain.Products;
using Valmetor.Data;

namespace Valmetor.Repositories.Products
{
    public interface IProductRepository : IRepositoryBase<Product>
    {
        /// <summary>
        /// Takes only a type, with no parent.
        /// </summary>
        int GetOrderLast(string type);
    }
}
