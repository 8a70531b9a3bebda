/*
 * Finds the report resource type by name and builds a single ResourceManager over it the first
 * time it is asked for. Message lookups use the culture from BaseService.CurrentCultureInfo and
 * fall back to the key itself when no text is found.
 */
namespace Dalnoro.Report.Base
{
    using System;
    using System.Resources;

    public static partial class ResourcesHelper
    {
        private static global::System.Type _resourceType;
        private static ResourceManager _resourceMan;

        private static global::System.Type ResourceType
        {
            get
            {
                // Only a found type is cached. If both names fail, the field stays null and the
                // next call tries again.
                if (_resourceType != null) return _resourceType;
                string resourceTypeName = "Dalnoro.Report.MyResources";
                // A type name without an assembly is looked up in the calling assembly and in the
                // core library.
                _resourceType = global::System.Type.GetType(resourceTypeName);
                if (_resourceType == null)
                {
                    var fallbackTypeName = "Dalnoro.Report";
                    _resourceType = global::System.Type.GetType(fallbackTypeName);
                }
                return _resourceType;
            }
        }

        /// <summary>
        /// The manager over the report strings (MyResources), made once from the resource type.
        /// </summary>
        public static ResourceManager ResourceManager
        {
            get
            {
                if (_resourceMan == null)
                    _resourceMan = new ResourceManager(ResourceType);
                return _resourceMan;
            }
        }

        public static string GetMessageFromResource(string resourceId)
        {
            var res = ResourceManager.GetString(resourceId, BaseService.CurrentCultureInfo);
            // A missing or empty entry returns the key itself, so a lookup of "SaveError" with no
            // resource gives back "SaveError".
            return string.IsNullOrEmpty(res) ? resourceId : res;
        }
    }
}
