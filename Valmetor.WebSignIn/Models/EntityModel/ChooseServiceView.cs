using System.Collections.Generic;
using Valmetor.Core.Domain.Categories;
using Valmetor.WebSignIn.Models.Json;

namespace Valmetor.WebSignIn.Models.EntityModel
{
    /// <summary>
    /// Model of Service/Index (categories) and Service/SaleItems (the chosen category and its items).
    /// </summary>
    public class ChooseServiceView
    {
        public List<CategoryView> Categories { get; set; }
        public Category Category { get; set; }
        public List<ProductView> SaleItems { get; set; }
        public decimal VirtualPrice { get; set; }
    }
}
