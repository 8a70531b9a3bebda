namespace Dalnoro.Framework.BusinessBase
{
    using System.Linq;

    /// <summary>
    /// String clean-up the business objects run on an entity before it is stored.
    /// </summary>
    public static class EntityStringExtensions
    {
        /// <summary>
        /// Sets every writable string property of the entity that is empty or white space to null.
        /// </summary>
        public static void MakeStringsNull<T>(this T entity) where T : class
        {
            foreach (var property in typeof(T).GetProperties().Where(p => p.PropertyType == typeof(string) && p.CanRead && p.CanWrite))
            {
                if (string.IsNullOrWhiteSpace((string)property.GetValue(entity)))
                {
                    property.SetValue(entity, null);
                }
            }
        }
    }
}
