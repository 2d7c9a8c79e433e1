/*
 * Contract for the context that the database factory's Get returns; UnitOfWork saves through its
 * Commit and CommitAsync, which return ints.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Threading.Tasks;

namespace Valmetor.Core.Data
{
    public interface IDataContext : IDisposable
    {
        IDbSet<T> DbSet<T>() where T : class;
        DbEntityEntry<T> EntryGet<T>(T entity) where T : class;
        int Commit();
        Task<int> CommitAsync();
    }
}
