using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.Serialization;
using MD.PersianDateTime;
using Newtonsoft.Json;

namespace Dalnoro.Common
{
    /// <summary>Null and empty checks on strings, callable as extensions.</summary>
    public static class StringHelper
    {
        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        public static bool IsNotNullOrEmpty(this string value)
        {
            return !string.IsNullOrEmpty(value);
        }

        public static bool IsNotEmpty(this string value)
        {
            return !string.IsNullOrEmpty(value);
        }

        /// <summary>True when the value holds something other than white space.</summary>
        public static bool HasText(this string value)
        {
            return !string.IsNullOrWhiteSpace(value);
        }

        public static bool IsNullOrWhiteSpace(this string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }

        /// <summary>The text without the given ending, where it ends so (" a OR" less "OR" is " a ").</summary>
        public static string TrimEnd(this string value, string ending)
        {
            return value != null && !string.IsNullOrEmpty(ending) && value.EndsWith(ending, StringComparison.Ordinal)
                ? value.Substring(0, value.Length - ending.Length)
                : value;
        }

        /// <summary>True when the value is null or nothing is left of it after trimming.</summary>
        public static bool IsNullOrWhiteSpaceTrim(this string value)
        {
            return value == null || value.Trim().Length == 0;
        }
    }

    /// <summary>Null and empty checks on collections, callable as extensions.</summary>
    public static class CollectionHelper
    {
        public static bool IsCollectionNullOrEmpty<T>(this IEnumerable<T> collection)
        {
            return collection == null || !collection.Any();
        }

        public static bool IsCollectionNotNullOrEmpty<T>(this IEnumerable<T> collection)
        {
            return !collection.IsCollectionNullOrEmpty();
        }

        /// <summary>The collection, or an empty one in place of null.</summary>
        public static IEnumerable<T> AsNotNull<T>(this IEnumerable<T> collection)
        {
            return collection ?? Enumerable.Empty<T>();
        }

        public static string JoinToStringList<T>(this IEnumerable<T> collection, string separator)
        {
            return collection == null ? string.Empty : string.Join(separator, collection);
        }
    }

    /// <summary>Small conversions used across the parts.</summary>
    public static partial class CommonExtensions
    {
        public static bool TryParse(this string value, out int result)
        {
            return int.TryParse(value, out result);
        }

        public static int AbsoluteValue(this int value)
        {
            return Math.Abs(value);
        }

        /// <summary>True for null, and for a nullable value type that has no value.</summary>
        public static bool IsNull(this object value)
        {
            return value == null;
        }

        public static string ToJson(this object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        /// <summary>Reads the JSON text back as T (ToJson's other way).</summary>
        public static T DeserializeObject<T>(this string value)
        {
            return JsonConvert.DeserializeObject<T>(value);
        }

        /// <summary>Writes the Arabic forms of yeh and kaf as the Persian ones.</summary>
        public static string PersianCharsToUnicode(this string value)
        {
            return value?.Replace('\u064A', '\u06CC').Replace('\u0643', '\u06A9');
        }

        /// <summary>A deep copy made by writing the object as a data contract and reading it back.</summary>
        public static T CloneObject<T>(this T value)
        {
            var serializer = new DataContractSerializer(value.GetType());
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }
    }

    public static class Conversion
    {
        /// <summary>A Persian date kept as yyyyMMdd, such as 14020315.</summary>
        public static PersianDateTime ConvertPersianDate(int persianDate)
        {
            return new PersianDateTime(persianDate);
        }
    }

    public static class MyConvert
    {
        /// <summary>Convert.ChangeType that also takes nullable and enum targets; null stays null.</summary>
        public static object ChangeType(object value, Type type)
        {
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || target.IsInstanceOfType(value))
                return value;
            if (target.IsEnum)
                return value is string text ? Enum.Parse(target, text) : Enum.ToObject(target, value);
            return Convert.ChangeType(value, target);
        }
    }

    public static class CommonFunctions
    {
        /// <summary>The date and time of this machine.</summary>
        public static DateTime GetSystemCurrentDateTime()
        {
            return DateTime.Now;
        }
    }
}
