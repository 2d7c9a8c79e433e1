/*
 * Describes a license record whose data-annotation attributes mark Code and MacAddress as required
 * and cap string lengths, alongside trial, active and status flags and store details.
 */
using System.ComponentModel.DataAnnotations;

namespace LanviRix.Models.Entity
{
    public class LisenceView
    {
        public int ID { get; set; }
        [Required, MaxLength(50)]
        public string Code { get; set; }
        public bool IsTrial { get; set; }
        public bool IsActive { get; set; }
        public bool Status { get; set; }
        public string RoleFunction { get; set; }
        [MaxLength(10)]
        public string ActivedDate { get; set; }
        [MaxLength(10)]
        public string ExpiredDate { get; set; }

        public int UpdateRequireDate { get; set; }
        [Required]
        public string MacAddress { get; set; }

        public string Cell { get; set; }
        public string StoreName { get; set; }
        public string StoreAddress { get; set; }
        public string ShortAlias { get; set; }
    }
}
