using System;

namespace Dalnoro.Common
{
    /// <summary>The text-to-number conversions the web programs (009, 008) call on request values.</summary>
    public static partial class CommonExtensions
    {
        /// <summary>The text as an int, as Convert.ToInt32 reads it: null gives 0, other text that is
        /// not a number throws FormatException.</summary>
        public static int ToInt32(this string value)
        {
            return Convert.ToInt32(value);
        }

        /// <summary>The same conversion, under the name the collect program calls it.</summary>
        public static int ToInt(this string value)
        {
            return value.ToInt32();
        }

        /// <summary>True when the text reads as an int.</summary>
        public static bool CanConvertToInt32(this string value)
        {
            int result;
            return value.TryParse(out result);
        }

        /// <summary>The text, or an empty string for null (the business objects store '' rather than NULL).</summary>
        public static string EmptyIfNull(this string value)
        {
            return value ?? string.Empty;
        }
    }
}
