/*
 * Enum type for the state of a payment; its default value is zero.
 */
namespace Valmetor.Core.Domain.Payment
{
    public enum PaymentStatus
    {
    }
}
