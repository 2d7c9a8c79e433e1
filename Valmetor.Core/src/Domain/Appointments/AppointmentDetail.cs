/*
 * Holds one line of an appointment in table ellatra_appointment_detail, linked to its parent by
 * AppointID, and GetProduct unpacks the QtyPrice text into product objects that carry this line's
 * employee.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Runtime.Serialization;

namespace Valmetor.Core.Domain.Appointments
{
    [Table("ellatra_appointment_detail")]
    [DataContract]
    public class AppointmentDetail : BaseEntity, ICloneable
    {
        public AppointmentDetail()
        {
        }

        public int? AppointID { get; set; }

        public int? EmployeeID { get; set; }

        // product, service, ...
        [StringLength(255)]
        public string Type { get; set; }

        public string PID { get; set; }

        // ex: 1|0|50.000 // productid|quantity|productprice
        public string QtyPrice { get; set; }

        [StringLength(255)]
        public string Name { get; set; }

        public bool Request { get; set; }

        public DateTime? StartTime { get; set; }

        public DateTime? EndTime { get; set; }

        public int Qualtity { get; set; }

        /// <summary>
        /// Splits QtyPrice on commas, then each entry on '|', filling Id, Qty and Price from the
        /// first, second and third parts, so missing trailing parts leave those members unassigned.
        /// For example "3|2|20,5|1" yields two products: Id 3, Qty 2, Price 20, and Id 5, Qty 1
        /// with no Price set. Every product takes this line's EmployeeID, or 0 when that is null.
        /// </summary>
        public virtual List<AppointmentDetailProduct> GetProduct()
        {
            //1|0|50.000 format
            var list = new List<AppointmentDetailProduct>();
            var qtyPrice = QtyPrice.Split(',').ToList();
            foreach (var q in qtyPrice)
            {
                if (!q.HasValue())
                    continue;

                var nums = q.Split('|');
                var p = new AppointmentDetailProduct { EmployeeID = this.EmployeeID ?? 0 };
                if (nums.Length > 0)
                    p.Id = nums[0].ToInt(0);
                if (nums.Length > 1)
                    p.Qty = nums[1].ToInt(0);
                if (nums.Length > 2)
                    p.Price = nums[2].ToDecimal(decimal.Zero);
                list.Add(p);
            }
            return list;
        }

        public new AppointmentDetail Clone()
        {
            return (AppointmentDetail)this.MemberwiseClone();
        }

        object ICloneable.Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
