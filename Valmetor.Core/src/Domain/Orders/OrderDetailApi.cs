/*
 * Extends OrderDetail with an unmapped Order reference and a reflection-based copy of its own
 * values onto a plain OrderDetail.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace Valmetor.Core.Domain.Orders
{
    public class OrderDetailApi : OrderDetail
    {
        [NotMapped]
        public virtual Order Order { get; set; }

        /// <summary>
        /// Copies each same-named property whose getter is not virtual from this instance onto
        /// temp.
        /// </summary>
        public virtual void Mapping(OrderDetail temp)
        {
            var sourceProperties = typeof(OrderDetailApi).GetProperties()
                .Where(x => x.CanRead).ToList();
            var destProperties = typeof(OrderDetail).GetProperties()
                .Where(x => x.CanWrite).ToList();

            foreach (var sourceProp in sourceProperties)
            {
                if (destProperties.Any(x => x.Name == sourceProp.Name))
                {
                    var p = destProperties.First(x => x.Name == sourceProp.Name);
                    // Virtual getters such as Order's are skipped, so only plain values reach
                    // temp; a null temp throws here.
                    if (p.CanWrite && !sourceProp.GetGetMethod().IsVirtual) // check if the property is not virtual
                        p.SetValue(temp, sourceProp.GetValue(this, null), null);
                }
            }
        }
    }
}
