using System;

namespace Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities
{
    public static partial class ExtensionMethods
    {
        /// <summary>
        /// A stored hhmm value (a data row cell or a boxed number) as the "hh:mm" text of a masked editor,
        /// padded to <paramref name="length"/> digits: 830 with length 4 gives "08:30". A null or DBNull
        /// value gives an empty string.
        /// </summary>
        public static string ToTimeFormat(this object input, int length)
        {
            if (input == null || input == DBNull.Value)
                return string.Empty;
            var result = Convert.ToInt32(input).ToString().PadLeft(length, '0');
            return result.Insert(result.Length - 2, ":");
        }

        /// <summary>
        /// A duration or time held as hhmm text ("830" or "0830") in the "hh:mm" form of <see cref="ToTimeFormat(int)"/>;
        /// text that is not a number is returned as it stands.
        /// </summary>
        public static string ToTimeFormat(this string input)
        {
            int value;
            return int.TryParse(input, out value) ? value.ToTimeFormat() : input;
        }
    }
}
