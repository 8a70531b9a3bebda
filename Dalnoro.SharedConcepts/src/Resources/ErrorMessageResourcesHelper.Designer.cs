using System;
using System.Globalization;
using System.Resources;

namespace Dalnoro.SharedConcepts.Resources
{
    public static class ErrorMessageResourcesHelper
    {
        static Type type
        {
            get
            {
                if (_type == null)
                    _type = typeof(OperationResultStatusResource);
                return _type;
            }
        }
        static Type type1
        {
            get
            {
                if (_type1 == null)
                    _type1 = typeof(ServiceNameResource);
                return _type1;
            }
        }

        static System.Type _type;
        static System.Type _type1;

        static System.Resources.ResourceManager resourceMan;
        static System.Resources.ResourceManager resourceMan1;

        public static string GetMessageFromResource(string resourceId)
        {
            var res = ResourceManager.GetString(resourceId, CultureInfo.CurrentCulture);
            return string.IsNullOrEmpty(res) ? resourceId : res;
        }
        public static string GetMessageFromResource(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus status)
        {
            var res = ResourceManager.GetString(status.ToString(), CultureInfo.CurrentCulture);
            return string.IsNullOrEmpty(res) ? status.ToString() : res;
        }

        public static string GetMessageFromServiceName(string resourceId)
        {
            var res = ResourceManager1.GetString(resourceId, CultureInfo.CurrentCulture);
            return string.IsNullOrEmpty(res) ? resourceId : res;
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dalnoro.SharedConcepts.Resources.OperationResultStatusResource", type.Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        private static global::System.Resources.ResourceManager ResourceManager1
        {
            get
            {
                if (object.ReferenceEquals(resourceMan1, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dalnoro.SharedConcepts.Resources.ServiceNameResource", type1.Assembly);
                    resourceMan1 = temp;
                }
                return resourceMan1;
            }
        }
    }
}
