using System;

namespace SelleZo.Business.Component
{
    /// <summary>
    /// Base of the SelleZo business components: disposable, with the Dispose(bool) pattern the
    /// components override to release what they hold.
    /// </summary>
    public class SelleZoBaseComponent : IDisposable
    {
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
