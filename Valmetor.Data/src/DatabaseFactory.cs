/*
 * Lazily creates one ValmetorDataContext on the first Get and returns that same instance on later
 * calls. DisposeCore, also reached through IsDispose, disposes it but keeps the reference.
 */
using Valmetor.Core.Data;

namespace Valmetor.Data
{
    public class DatabaseFactory : Disposable, IDatabaseFactory
    {
        private IDataContext _dataContext;        

        public IDataContext Get()
        {
            if (_dataContext != null)
                return _dataContext;
            else
                return (_dataContext = new ValmetorDataContext() );
        }

        protected override void DisposeCore()
        {
            if (_dataContext != null)
                _dataContext.Dispose();
        }

        public void IsDispose()
        {
            this.DisposeCore();
        }


    }
}
