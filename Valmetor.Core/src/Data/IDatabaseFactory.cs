using System;

namespace Valmetor.Core.Data
{
    /// <summary>
    /// Hands every repository of one unit of work the same data context.
    /// </summary>
    public interface IDatabaseFactory : IDisposable
    {
        IDataContext Get();
        void IsDispose();
    }
}
