/*
 * Extends RefundDetail with a virtual Refund property that has no NotMapped attribute.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Valmetor.Core.Domain.Orders
{
    public class RefundDetailApi : RefundDetail
    {
        public virtual Refund Refund { get; set; }
    }
}
