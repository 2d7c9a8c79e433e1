using Valmetor.Core.Domain.Products;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;
using Valmetor.Data.Models;
using Dapper;
using System.Linq;
using System;

namespace Valmetor.Repositories.Products
{
    public class ProductRepository : RepositoryBase<Product>, IProductRepository
    {
        private IConnectionFactory _connectionFactory;


        public ProductRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }
        /// <summary>
        /// Returns the highest Order among products of the given type, or 0 when none match. For
        /// example, Orders 3, 7 and 5 give 7.
        /// </summary>
        public virtual int GetOrderLast(string type = "")
        {
            // A null type is treated like the default argument, and embedded single quotes are
            // doubled for the SQL literal.
            var safeType = (type ?? string.Empty).Replace("'", "''");
            var entity = base.GetList(string.Format(" WHERE [Type] = '{0}' ", safeType), " ORDER BY [Order] DESC ").Take(1).SingleOrDefault() ?? new Product() { Order = 0 };
            return entity.Order;
        }
    }
}
