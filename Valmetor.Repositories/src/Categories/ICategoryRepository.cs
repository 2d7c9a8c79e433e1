/*
 * Declares category queries beyond IRepository<Category>. The queries filter by type, site and
 * lang, and one of them also takes a caller-supplied ordering function.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valmetor.Core.Domain.Categories;
using Valmetor.Core.Data;

namespace Valmetor.Repositories.Categories
{
    public interface ICategoryRepository : IRepository<Category>
    {
        List<Category> GetListDeQuyWithOrderBy(List<Category> listResult, string type, string param, string site, string lang,
            Func<IQueryable<Category>, IOrderedQueryable<Category>> orderBy);
        List<Category> GetListDeQuy(List<Category> listResult, string type, string param,
            int idIgnore, string site, string lang);
        /// <summary>
        /// Both parameters are optional, so GetChildList() passes listResult as null and id as 0.
        /// </summary>
        List<Category> GetChildList(List<Category> listResult = null, int id = 0);
        int GetOrderLast(int parentID, string type);
    }
}
