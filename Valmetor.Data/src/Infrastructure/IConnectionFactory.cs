using System;
using System.Data;

namespace Valmetor.Data.Infrastructure
{
    /// <summary>
    /// Disposing the factory is separate from CloseConnection; callers choose whether to close the
    /// session only or release the factory.
    /// </summary>
    public interface IConnectionFactory : IDisposable
    {
        /// <summary>
        /// Object connection session.
        /// </summary>
        IDbConnection GetConnection { get; }

        /// <summary>
        /// Close connection that you opred.
        /// </summary>
        void CloseConnection();
    }
}
