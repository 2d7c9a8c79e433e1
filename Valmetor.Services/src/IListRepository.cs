/*
 * Declares one repository operation that returns an integer for a type string, which defaults to
 * empty.
 */
namespace Valmetor.Services
{
    public interface IListRepository
    {
        int GetOrderLast(string type = "");
    }
}
