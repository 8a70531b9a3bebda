using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities
{
    /// <summary>
    /// Copies property values by name from a source object onto a target object (the first
    /// argument is always the source): all of them, all but an exception list, or only an
    /// included list. A property is copied when the target has a writable property of that name
    /// whose type can take the source's value.
    /// </summary>
    public static class DalnoroReflectionHelper
    {
        public static void OverWriteAllValues<TSource, TTarget>(this TSource source, TTarget target)
        {
            CopyValues(source, target, name => true);
        }

        public static T OverWriteAllValues<T>(T source) where T : new()
        {
            var target = new T();
            CopyValues(source, target, name => true);
            return target;
        }

        public static TTarget OverWriteAllValues<TSource, TTarget>(this TSource source) where TTarget : new()
        {
            var target = new TTarget();
            CopyValues(source, target, name => true);
            return target;
        }

        public static List<TTarget> OverWriteAllValues<TSource, TTarget>(IEnumerable<TSource> sources) where TTarget : new()
        {
            return sources.Select(s => OverWriteAllValues<TSource, TTarget>(s)).ToList();
        }

        public static void OverWriteValuesWithExceptionList<TSource, TTarget>(this TSource source, TTarget target, IEnumerable<string> exceptionList = null)
        {
            // A null exception list copies every matching property.
            var excepted = new HashSet<string>(exceptionList ?? Enumerable.Empty<string>());
            CopyValues(source, target, name => !excepted.Contains(name));
        }

        public static void OverWriteValuesWithIncludedList<TSource, TTarget>(this TSource source, TTarget target, IEnumerable<string> includedList)
        {
            // A null or empty included list copies nothing.
            var included = new HashSet<string>(includedList ?? Enumerable.Empty<string>());
            CopyValues(source, target, included.Contains);
        }

        public static void SetPropertyToNULL<T>(out T value)
        {
            value = default(T);
        }

        private static void CopyValues(object source, object target, Func<string, bool> takes)
        {
            // A null source or target copies nothing and does not throw.
            if (source == null || target == null)
                return;

            // Duplicate names, as when a derived type hides a base property with new, would make
            // ToDictionary throw, so the first one found is kept.
            var targetProperties = target.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanWrite && p.GetIndexParameters().Length == 0)
                .GroupBy(p => p.Name).ToDictionary(g => g.Key, g => g.First());

            // Runtime types are read here, so properties of derived types are copied too.
            foreach (var sourceProperty in source.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                PropertyInfo targetProperty;
                if (!sourceProperty.CanRead || sourceProperty.GetIndexParameters().Length != 0 || !takes(sourceProperty.Name)
                    || !targetProperties.TryGetValue(sourceProperty.Name, out targetProperty))
                    continue;

                // Assignability is checked on the underlying types, so an int property can be
                // copied to an int? target and an int? property to an int target.
                var targetType = Nullable.GetUnderlyingType(targetProperty.PropertyType) ?? targetProperty.PropertyType;
                var sourceType = Nullable.GetUnderlyingType(sourceProperty.PropertyType) ?? sourceProperty.PropertyType;
                if (!targetType.IsAssignableFrom(sourceType))
                    continue;

                var value = sourceProperty.GetValue(source, null);
                // A null from a nullable source is not written to a non-nullable value-type
                // target, which keeps its current value.
                if (value == null && targetProperty.PropertyType.IsValueType && Nullable.GetUnderlyingType(targetProperty.PropertyType) == null)
                    continue;

                targetProperty.SetValue(target, value, null);
            }
        }
    }
}
