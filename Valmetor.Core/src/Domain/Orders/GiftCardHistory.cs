/*
 * Maps one row of ellatra_gift_card_history for Entity Framework, with separate Spent and Added
 * decimals rather than one signed amount. LastUsed is a non-nullable DateTime, so it must be set
 * before saving: the default DateTime.MinValue is outside the range of SQL Server's datetime type,
 * which EF6 uses for DateTime by default.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Valmetor.Core.Domain.Orders
{
    [Table("ellatra_gift_card_history")]
    [DataContract]
    public class GiftCardHistory : BaseEntity
    {
        public int? GiftID { get; set; }

        public int? OrderID { get; set; }

        public string Description { get; set; }

        public string TicketID { get; set; }

        public int? RefundID { get; set; }

        public int? EmployeeID { get; set; }

        public decimal Spent { get; set; }

        public decimal Added { get; set; }

        public string Customer { get; set; }

        public DateTime LastUsed { get; set; }
    }
}
