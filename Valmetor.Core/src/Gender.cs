/*
 * Gender choices; Male is 0 and therefore the default value.
 */
namespace Valmetor
{
    public enum Gender
    {
        Male,
        Female,
        Other
    }
}
