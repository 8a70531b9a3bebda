using System;
using System.Data.Entity;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using ServiceShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class ReportSubtitleComponent : BaseComponent
    {
        public ReportSubtitleComponent(DalnoroEntities database, SharedParameters sharedParameter)
            : base(database, sharedParameter)
        {}


        #region Disposable Object

        /// <summary>
        /// متغیر داخلی برای چک کردن دوباره دسترسی
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// آزادسازی اشیای درگیر در حافظه
        /// </summary>
        /// <param name="disposing">در حال آزادسازی هست یا خیر</param>
        protected override void Dispose(bool disposing)
        {
            // A second Dispose call returns here, so base.Dispose runs only once.
            if (_disposed)
            {
                return;
            }
            // The flag is set before the base call, so a failure in base disposal is not retried
            // on a later call.
            _disposed = true;
            base.Dispose(disposing);
        }
        #endregion
    }
}
