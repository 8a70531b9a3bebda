using System.Linq;

namespace Dalnoro.Common.Validation
{
    /// <summary>Clean-up the business objects run on an entity before they validate and save it.</summary>
    public static class StringDataExtensions
    {
        /// <summary>
        /// Trims the leading and trailing white space of every public string property the entity
        /// can read and write; null values stay null.
        /// </summary>
        public static void TrimAllStringData<T>(this T entity) where T : class
        {
            if (entity == null)
                return;
            var properties = entity.GetType().GetProperties()
                .Where(p => p.PropertyType == typeof(string) && p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0);
            foreach (var property in properties)
            {
                var value = (string)property.GetValue(entity, null);
                if (value != null)
                    property.SetValue(entity, value.Trim(), null);
            }
        }
    }
}
