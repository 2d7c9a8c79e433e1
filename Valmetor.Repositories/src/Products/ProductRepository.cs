/*
 * Reads Product data through RepositoryBase and adds a lookup of the highest Order value within
 * one product type.
 */
using Valmetor.Core.Domain.Products;
using Valmetor.Data;
using Valmetor.Data.Infrastructure;
using Valmetor.Data.Models;
using Dapper;
using System.Linq;
using System;
using Valmetor.Core.Data;

namespace Valmetor.Repositories.Products
{
    public class ProductRepository : RepositoryBase<Product>, IProductRepository
    {

        public ProductRepository(IDatabaseFactory databaseFactory)
            : base(databaseFactory)
        {
        }
        /// <summary>
        /// Matches Type exactly, so the default empty string counts only products with an empty
        /// Type; for matching orders 3 and 7 it returns 7, and 0 when none match.
        /// </summary>
        public virtual int GetOrderLast(string type = "")
        {
            // A null type is treated like the default argument.
            var safeType = type ?? string.Empty;
            // Take(1) keeps SingleOrDefault from throwing when several rows match, and the
            // fallback Product supplies the 0.
            var entity = base.GetList(i => i.Type == safeType, o => o.OrderByDescending(i => i.Order)).Take(1).SingleOrDefault() ?? new Product() { Order = 0 };
            return entity.Order;
        }
    }
}
