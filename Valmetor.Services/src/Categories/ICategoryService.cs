/*
 * Declares the category operations beyond the generic IService set: list builders that take an
 * accumulator list plus type, param, site and lang, one with a caller-supplied ordering and one
 * with an ID to ignore; a child-list lookup; the last order value for a parent and type; and a
 * cached list with its clearing, both taking site and lang.
 */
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
}
