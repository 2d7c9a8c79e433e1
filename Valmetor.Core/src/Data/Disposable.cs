/*
 * Base class whose DisposeCore cleanup runs at most once, and only from an explicit Dispose call.
 * A finalizer run calls Dispose(false), which skips DisposeCore and only marks the object
 * disposed.
 */
using System;

namespace Valmetor.Core.Data
{
    public abstract class Disposable : IDisposable
    {
        private bool _disposed;

        ~Disposable()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!_disposed && disposing)
                DisposeCore();
            _disposed = true;
        }

        protected virtual void DisposeCore()
        {
        }
    }
}
