using System;
using System.ServiceModel;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.WcfCustomization;

namespace Dalnoro.Business.Shared
{
    /// <summary>
    /// What the shared components ask of the running program.
    /// </summary>
    internal static class SharedMethods
    {
        /// <summary>
        /// The application of the service call in progress, as the service's
        /// ApplicationMessageInspector records it from the call's ApplicationType header.
        /// Outside a call, or for a call that named no application, there is none to give.
        /// </summary>
        public static Enum GetCurrentApplication()
        {
            object application;
            if (OperationContext.Current == null ||
                !CustomeOperationContext.Current.Items.TryGetValue("ApplicationType", out application))
                throw new InvalidOperationException("No application is recorded for the current call.");

            return (ApplicationEnum)application;
        }
    }
}
