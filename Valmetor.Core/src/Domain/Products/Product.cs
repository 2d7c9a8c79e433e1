/*
 * Maps one product row: catalog codes and texts, layout positions, display and online flags, price
 * and discount amounts, per-day discount switches and package options. Every member is an
 * auto-property, so the class keeps no relation between them, and prices, discounts and dates are
 * stored as set and never derived here. GetCat resolves the cID link against a category list the
 * caller passes in, and Clone gives a shallow copy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Runtime.Serialization;
using Valmetor.Core.Domain.Categories;

namespace Valmetor.Core.Domain.Products
{
    /// <summary>
    /// Represents a product
    /// </summary>
    [Table("ellatra_product")]
    [DataContract]
    public class Product : BaseEntity, ICloneable<Product>
    {
        #region Ctors
        /// <summary>
        /// Ctor
        /// </summary>
        public Product()
        {

        }
        #endregion

        #region Properties

        [StringLength(50)]
        public string Code { get; set; }
        /// <summary>
        /// Name is the only member marked Required, so it must be present and at most 255
        /// characters to pass validation.
        /// </summary>
        [StringLength(255)]
        [Required]
        public string Name { get; set; }
        [StringLength(255)]
        public string Alias { get; set; }
        /// <summary>
        /// GetCat below reads cID only; cID2 has no lookup in this class.
        /// </summary>
        public int? cID { get; set; }
        public int? cID2 { get; set; }
        public int? POID { get; set; }
        public int? UnitID { get; set; }
        public int Order { get; set; }
        public int View { get; set; }

        /// <summary>
        /// Rate and RateValue are double, so unlike the decimal price fields below they carry
        /// binary floating-point rounding.
        /// </summary>
        public double Rate { get; set; }
        public double RateValue { get; set; }

        public int Col { get; set; }
        public int Row { get; set; }
        public int Page { get; set; }

        /// <summary>
        /// The online order, row and column are separate fields from Order, Row and Col above, so
        /// setting one leaves the other unchanged.
        /// </summary>
        public bool StatusOnline { get; set; }
        public int OrderOnline { get; set; }
        public int RowOnline { get; set; }
        public int ColOnline { get; set; }

        public bool Home { get; set; }
        public bool New { get; set; }
        public bool Image { get; set; }
        public bool Video { get; set; }
        public bool Typical { get; set; }
        public bool BestSeller { get; set; }
        public bool OutOfStock { get; set; }

        public bool DisplayOnline { get; set; }
        public bool DisplayPrice { get; set; }

        public int InventoryFirst { get; set; }

        /// <summary>
        /// No price member is computed from another: PriceOrg, PriceSale, Price, Tax, Percent and
        /// Promotion each hold whatever the caller stores.
        /// </summary>
        public decimal PriceOrg { get; set; }
        public decimal PriceSale { get; set; }

        public decimal Price { get; set; }
        public decimal Tax { get; set; }

        public int Percent { get; set; }

        public decimal Promotion { get; set; }
        public decimal PriceReward { get; set; }

        public float Weight { get; set; }
        public int Qualtity { get; set; }

        [StringLength(255)]
        public string Size { get; set; }
        [StringLength(255)]
        public string Color { get; set; }
        [StringLength(50)]
        public string Type { get; set; }

        [MaxLength]
        [Column(TypeName = "ntext")]
        public string PathList { get; set; }
        [Column(TypeName = "ntext")]
        [MaxLength]
        public string NameList { get; set; }
        /// <summary>
        /// Path is ntext like PathList but has no MaxLength attribute.
        /// </summary>
        [Column(TypeName = "ntext")]
        public string Path { get; set; }
        [StringLength(50)]
        public string Mode { get; set; }
        [StringLength(50)]
        public string Anchor { get; set; }
        [MaxLength]
        [Column(TypeName = "ntext")]
        public string Headline { get; set; }
        [Column(TypeName = "ntext")]
        [MaxLength]
        public string Content { get; set; }
        [MaxLength]
        [Column(TypeName = "ntext")]
        public string Tags { get; set; }
        [MaxLength]
        [Column(TypeName = "ntext")]
        public string ProductOption { get; set; }
        [StringLength(255)]
        public string Title { get; set; }
        [Column(TypeName = "ntext")]
        [MaxLength]
        public string Keyword { get; set; }
        [MaxLength]
        [Column(TypeName = "ntext")]
        public string Description { get; set; }
        public Status Status { get; set; }

        [StringLength(50)]
        public string Site { get; set; }
        [StringLength(50)]
        public string Lang { get; set; }
        public State State { get; set; }
        [StringLength(128)]
        public string StateByID { get; set; }
        public string DeleteNote { get; set; }
        public bool IsDelete { get; set; }


        [StringLength(50)]
        public string WorkTime { get; set; }
        public decimal PricePC { get; set; }
        public decimal DiscountPreset { get; set; }
        public DateTime? DiscountPresetDate { get; set; }
        /// <summary>
        /// The seven DiscountPreset day flags are plain booleans beside the DiscountPreset amount
        /// and DiscountPresetDate, and this class never checks them together.
        /// </summary>
        public bool DiscountPresetMon { get; set; }
        public bool DiscountPresetTues { get; set; }
        public bool DiscountPresetWeb { get; set; }
        public bool DiscountPresetThur { get; set; }
        public bool DiscountPresetFri { get; set; }
        public bool DiscountPresetSat { get; set; }
        public bool DiscountPresetSun { get; set; }

        public decimal DiscountStudent { get; set; }
        public bool DiscountStudentMon { get; set; }
        public bool DiscountStudentTues { get; set; }
        public bool DiscountStudentWeb { get; set; }
        public bool DiscountStudentThur { get; set; }
        public bool DiscountStudentFri { get; set; }
        public bool DiscountStudentSat { get; set; }
        public bool DiscountStudentSun { get; set; }

        public decimal DiscountSenior { get; set; }
        public bool DiscountSeniorMon { get; set; }
        public bool DiscountSeniorTues { get; set; }
        public bool DiscountSeniorWeb { get; set; }
        public bool DiscountSeniorThur { get; set; }
        public bool DiscountSeniorFri { get; set; }
        public bool DiscountSeniorSat { get; set; }
        public bool DiscountSeniorSun { get; set; }

        [StringLength(50)]
        public string BackgroundColor { get; set; }

        [StringLength(50)]
        public string ForeColor { get; set; }

        public bool Approved { get; set; }

        public bool EnableDate { get; set; }
        /// <summary>
        /// Both promotion bounds are optional and EnableDate is a separate flag; nothing here
        /// checks that DatePromotionFrom comes before DatePromotionTo.
        /// </summary>
        public DateTime? DatePromotionFrom { get; set; }
        public DateTime? DatePromotionTo { get; set; }
        public bool PackageNumberActive { get; set; }
        public bool PackageMonthYearActive { get; set; }
        public bool PackageWeekendActive { get; set; }
        public decimal PackageNumberValue { get; set; }
        public decimal PackageMonthYearValue { get; set; }
        /// <summary>
        /// PackageMonthYearType has no length attribute, unlike the other short strings in this
        /// class.
        /// </summary>
        public string PackageMonthYearType { get; set; }
        public bool PackageWeekendMon { get; set; }
        public bool PackageWeekendTue { get; set; }
        public bool PackageWeekendWeb { get; set; }
        public bool PackageWeekendThu { get; set; }
        public bool PackageWeekendFri { get; set; }
        public bool PackageWeekendSat { get; set; }
        public bool PackageWeekendSun { get; set; }

        /// <summary>
        /// The Unit text is stored apart from UnitID, and the class does not keep the two in step.
        /// </summary>
        [StringLength(255)]
        public string Unit { get; set; }

        #endregion
        /// <summary>
        /// Returns the category in allCats whose Id equals cID, or null when cID has no value or
        /// nothing matches. Because Take(1) runs before SingleOrDefault, duplicate ids return the
        /// first match instead of throwing: with cID 7 and ids 3, 7, 7, the first category with id
        /// 7 comes back. allCats is enumerated only when cID has a value, and in that case it must
        /// not be null, because Where throws on a null source.
        /// </summary>
        public virtual Category GetCat(IEnumerable<Category> allCats)
        {
            return cID.HasValue ? allCats.Where(i => i.Id == cID.Value).Take(1).SingleOrDefault() : null;
        }

        /// <summary>
        /// Creates a copy of this instance
        /// </summary>
        /// <returns></returns>
        public Product Clone()
        {
            // MemberwiseClone copies each field as it is: value-type and string members act
            // independently afterwards, but any reference-typed member is shared with the
            // original.
            return (Product)this.MemberwiseClone();
        }

        /// <summary>
        /// Explicit System.ICloneable implementation for callers that hold the product through that
        /// interface; it returns the same kind of copy as Clone, typed as object.
        /// </summary>
        object System.ICloneable.Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
