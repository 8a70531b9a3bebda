using System.Linq;
using System.Reflection;

namespace Dalnoro.ServiceShared
{
    /// <summary>
    /// Reflection helpers of the service-shared data classes.
    /// </summary>
    public static class Utility
    {
        /// <summary>The names of T's public instance properties, in declaration order.</summary>
        public static string[] GetPropertiesName<T>()
        {
            return typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).Select(p => p.Name).ToArray();
        }
    }
}
