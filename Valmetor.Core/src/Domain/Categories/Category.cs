/*
 * Describes a category row in table ellatra_category: naming, tree position through Parent and
 * Level, sort orders, online display settings, layout text such as Mode and Anchor, image paths,
 * keyword and description text, site and language, and workflow state. Name is the only member
 * marked Required, so data-annotation validation rejects a category without it. Clone returns a
 * shallow copy.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Valmetor.Core.Domain.Categories
{
    [DataContract]
    [Table("ellatra_category")]
    public class Category : BaseEntity, ICloneable<Category>, ICloneable
    {
        public Category()
        {
        }

        [Required]
        [StringLength(255)]
        public string Name { get; set; }

        [StringLength(255)]
        public string Alias { get; set; }

        [StringLength(50)]
        public string Param { get; set; }

        /// <summary>
        /// Parent and Level are plain ints with no navigation property, so the tree exists only
        /// through these numbers, and this class does nothing to keep Level consistent with the
        /// parent's.
        /// </summary>
        public int Parent { get; set; }

        public int Level { get; set; }

        //order by ; 2: Drink, 3: Dring item, 4: Food
        //order by for authorized new for each category
        public int Order { get; set; }

        public bool StatusOnline { get; set; }

        /// <summary>
        /// OrderOnline, RowOnline and ColOnline are separate from Order and are not derived from
        /// it; each must be set on its own.
        /// </summary>
        public int OrderOnline { get; set; }

        public int RowOnline { get; set; }

        //so col online
        public int ColOnline { get; set; }

        public bool Home { get; set; }

        public bool New { get; set; }

        public bool Video { get; set; }

        public bool Typical { get; set; }

        public bool IsPackage { get; set; }

        [StringLength(50)]
        public string Color { get; set; }

        //home, service, drinking, drink-item, food
        [StringLength(50)]
        public string Type { get; set; }

        /// <summary>
        /// PathList, Headline, Content, OptionIDs, Keyword and Description are ntext columns marked
        /// [MaxLength] with no fixed limit, while Path is ntext without that mark and Path2 and
        /// Path3 are capped at 255 characters.
        /// </summary>
        [MaxLength]
        [Column(TypeName = "ntext")]
        public string PathList { get; set; }

        [Column(TypeName = "ntext")]
        public string Path { get; set; }

        [StringLength(255)]
        public string Path2 { get; set; }

        [StringLength(255)]
        public string Path3 { get; set; }

        //cot, dong
        //single, product
        [StringLength(50)]
        public string Mode { get; set; }

        //right, left, full, vintage
        [StringLength(50)]
        public string Anchor { get; set; }

        [MaxLength]
        [Column(TypeName = "ntext")]
        public string Headline { get; set; }

        [MaxLength]
        [Column(TypeName = "ntext")]
        public string Content { get; set; }

        [MaxLength]
        [Column(TypeName = "ntext")]
        public string OptionIDs { get; set; }

        [StringLength(255)]
        public string Title { get; set; }

        [MaxLength]
        [Column(TypeName = "ntext")]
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

        /// <summary>
        /// DeleteNote has no StringLength, so its column length is left to the mapping conventions.
        /// </summary>
        public string DeleteNote { get; set; }

        //Bài viết- Đã duyệt
        public bool Approved { get; set; }

        //Bài viết- Hiển thị
        public bool DisplayOnline { get; set; }

        public new Category Clone()
        {
            return (Category)this.MemberwiseClone();
        }

        object ICloneable.Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
