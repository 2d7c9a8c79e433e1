/*
 * Declares one async method returning the last order value, with an optional type that defaults to
 * empty.
 */
using System.Threading.Tasks;

namespace Valmetor.Services
{
    public interface IListService
    {
        Task<int> GetOrderLast(string type = "");
    }
}
