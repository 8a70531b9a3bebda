/*
 * Serves localized strings from this assembly's embedded resources through static properties. The
 * ResourceManager property builds its manager on first access and keeps it in a static field. Each
 * string property then looks up the resource whose name matches the property's own name, through
 * nameof, using the culture last assigned to Culture. Callers that need a particular language set
 * Culture before reading any string.
 */
using System.Text;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.SharedConcepts;
using Dalnoro.Data;
using Dalnoro.ServiceShared;
using System.Data;

namespace Dalnoro.Business
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    public class DalnoroBusinessResource
    {
        /// <summary>
        /// Cached manager; stays null until ResourceManager is first read, then is reused for every
        /// lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Culture passed to every GetString call; while null, ResourceManager resolves strings
        /// against the current thread's UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// The constructor is empty because every member is static; being internal, it keeps other
        /// assemblies from creating instances.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DalnoroBusinessResource()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Lazy creation without a lock, so threads racing here may each build a manager;
                // the last assignment wins, and both use the same base name and assembly.
                if ((DalnoroBusinessResource.resourceMan == null))
                {
                    // The base name must match the embedded .resources name in this assembly,
                    // otherwise the first GetString call throws MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dalnoro.Business.DalnoroBusinessResource", typeof(DalnoroBusinessResource).Assembly);
                    DalnoroBusinessResource.resourceMan = temp;
                }
                return DalnoroBusinessResource.resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return DalnoroBusinessResource.resourceCulture;
            }
            set
            {
                // The value is static, so it changes the culture for every later lookup in the
                // process, not just for the caller.
                DalnoroBusinessResource.resourceCulture = value;
            }
        }

        public static string CacheResetAdditionalInformation
        {
            get
            {
                // GetString returns null when no resource with this name exists for the resolved
                // culture or its fallbacks.
                return DalnoroBusinessResource.ResourceManager.GetString(nameof(CacheResetAdditionalInformation), resourceCulture);
            }
        }

        public static string DataFileInvalidStatusErrorInformation
        {
            get
            {
                return DalnoroBusinessResource.ResourceManager.GetString(nameof(DataFileInvalidStatusErrorInformation), resourceCulture);
            }
        }

        public static string EmpYearSpecAdditionalInformation
        {
            get
            {
                return DalnoroBusinessResource.ResourceManager.GetString(nameof(EmpYearSpecAdditionalInformation), resourceCulture);
            }
        }
    }
}
