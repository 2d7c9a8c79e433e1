/*
 * Maps table ellatra_locale_string_resource; LanguageId is a non-nullable integer, so every
 * resource carries a language id.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Valmetor.Core.Domain.Localization
{
    [Table("ellatra_locale_string_resource")]
    [DataContract]
    public class LocaleStringResource : BaseEntity
    {
        public int LanguageId { get; set; }
    }
}
