/*
 * Status enum with one member, Unspecial, which is 0 and the default.
 */
namespace Valmetor.Core
{
    public enum Status
    {
        Unspecial
    }
}
