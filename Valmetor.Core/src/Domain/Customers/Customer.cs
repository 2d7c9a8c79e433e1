/*
 * Defines the customer row in table ellatra_customer: names with parallel ...Number strings,
 * contact and address fields, identity and tax fields, the NguoiBaoHoID link, discount, point and
 * reward values, and lock and sign-in flags. Every member is a settable property with no logic of
 * its own, and Clone returns a shallow copy.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Valmetor.Core.Domain.Customers
{
    [DataContract]
    [Table("ellatra_customer")]
    public class Customer : BaseEntity, ICloneable<Customer>, ICloneable
    {
        public Customer()
        {
        }

        /// <summary>
        /// System.ComponentModel.DefaultValue is metadata only and never assigns the property, so a
        /// new Customer starts from the CLR defaults, false for bools and 0 for numbers.
        /// </summary>
        [DefaultValue("false")]
        public bool isAgent { get; set; }

        [DefaultValue("false")]
        public bool IsDefault { get; set; }

        [DefaultValue("false")]
        public bool VIP { get; set; }

        [StringLength(250)]
        public string FirstName { get; set; }

        [StringLength(250)]
        public string LastName { get; set; }

        [StringLength(250)]
        public string FullName { get; set; }

        public string FirstNameNumber { get; set; }

        public string LastNameNumber { get; set; }

        public string FullNameNumber { get; set; }

        [StringLength(50)]
        public string Code { get; set; }

        [StringLength(250)]
        public string Email { get; set; }

        [StringLength(50)]
        public string IDCard { get; set; }

        public DateTime? DOB { get; set; }

        public string Patron { get; set; }

        public string MSTV { get; set; }

        //Id người bảo hộ
        public int? NguoiBaoHoID { get; set; }

        [DefaultValue(0)]
        public decimal DebtFirst { get; set; }

        //chiết khấu khách hàng là người bảo hộ
        public decimal? DiscountPatron { get; set; }

        public int Gender { get; set; }

        public bool Favorite { get; set; }

        [StringLength(100)]
        public string Mobile { get; set; }

        [StringLength(250)]
        public string Company { get; set; }

        [StringLength(250)]
        public string Address { get; set; }

        [StringLength(250)]
        public string City { get; set; }

        [StringLength(50)]
        public string State { get; set; }

        [StringLength(50)]
        public string Zip { get; set; }

        [StringLength(250)]
        public string Phone { get; set; }

        [StringLength(250)]
        public string Cell { get; set; }

        [StringLength(250)]
        public string Path { get; set; }

        public int? ProvinceID { get; set; }

        [Column(TypeName = "NText")]
        public string Fax { get; set; }

        public string TaxCode { get; set; }

        [Column(TypeName = "NText")]
        public string Description { get; set; }

        [DefaultValue(0)]
        public int CustomerType { get; set; }

        [DefaultValue(0)]
        public int Discount { get; set; }

        //Mặc định StoreID = 0 hoặc StoreID = 1
        public int? StoreID { get; set; }

        //điểm khách hàng - Diem thuong cho tri an khach hang
        //Mac dinh la nhu nhau, o lan nang cap len nguong (bronz, silver, gold, platinum) diem se reset tro lai 0
        [DefaultValue(0)]
        public int Point { get; set; }

        [DefaultValue("false")]
        public bool Locked { get; set; }

        public bool IsUsedRewardDiscount { get; set; }

        public decimal TotalMonenRewardDiscount { get; set; }

        public bool NewSignIn { get; set; }

        public new Customer Clone()
        {
            return (Customer)this.MemberwiseClone();
        }

        object ICloneable.Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
