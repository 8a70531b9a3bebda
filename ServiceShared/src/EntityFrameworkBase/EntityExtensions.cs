namespace ServiceShared.EntityFrameworkBase
{
    using System.Linq;

    /// <summary>
    /// Helpers the business objects run on an entity before it is written
    /// </summary>
    public static class EntityExtensions
    {
        /// <summary>
        /// Trims the leading and trailing white space of every string property of the entity.
        /// </summary>
        public static void TrimAllStringData<TEntity>(this TEntity entity) where TEntity : class
        {
            var stringProperties = entity.GetType().GetProperties()
                .Where(p => p.PropertyType == typeof(string) && p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0);
            foreach (var property in stringProperties)
            {
                var value = (string)property.GetValue(entity);
                if (value != null)
                    property.SetValue(entity, value.Trim());
            }
        }
    }
}
