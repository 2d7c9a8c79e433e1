using System.Threading.Tasks;

namespace Valmetor.Core.Data
{
    /// <summary>
    /// Saves what the repositories of the same database factory have tracked.
    /// </summary>
    public interface IUnitOfWork
    {
        int Commit();
        Task<int> CommitAsync();
    }
}
