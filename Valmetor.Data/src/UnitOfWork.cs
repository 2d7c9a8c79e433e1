using System.Threading.Tasks;
using Valmetor.Core.Data;

namespace Valmetor.Data
{
    /// <summary>
    /// Saves the context of the database factory that the repositories of the same request share.
    /// </summary>
    public class UnitOfWork : IUnitOfWork
    {
        private readonly IDatabaseFactory _databaseFactory;

        public UnitOfWork(IDatabaseFactory databaseFactory)
        {
            _databaseFactory = databaseFactory;
        }

        public int Commit()
        {
            return _databaseFactory.Get().Commit();
        }

        public Task<int> CommitAsync()
        {
            return _databaseFactory.Get().CommitAsync();
        }
    }
}
