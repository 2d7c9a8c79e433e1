using System;

namespace Valmetor.Data.Infrastructure
{
    /// <summary>
    /// Connection unique of connection on methods core
    /// </summary>
    public interface IUnitOfWork : IDisposable
    {
        /// <summary>
        /// Only commit point this interface exposes; disposing without calling it gives no
        /// completion signal.
        /// </summary>
        void Complete();
    }
}
