using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace WorkFlows.Tools
{
    /// <summary>
    /// Text and time helpers of the workflow pages and data layer. Times are HHmm numbers
    /// (08:30 is 830) shown as HH:mm.
    /// </summary>
    public static class UtilitiesTools
    {
        private const char ArabicYeh = '\u064A', PersianYeh = '\u06CC', ArabicKaf = '\u0643', PersianKaf = '\u06A9';

        /// <summary>Key of the XOR encoding that the request log stores its values in.</summary>
        private const int XorKey = 0x5A;

        /// <summary>Writes Arabic yeh and kaf as their Persian letters.</summary>
        public static string SetFarsi(this string text)
        {
            return text?.Replace(ArabicYeh, PersianYeh).Replace(ArabicKaf, PersianKaf);
        }

        /// <summary>
        /// A DataView row filter on <paramref name="column"/> that matches the text whichever of the
        /// Arabic or Persian yeh and kaf it was typed or stored with. A number column is compared as text.
        /// </summary>
        public static string GetFarsiAlternatesFiletr(string text, string operation, string column, Type type = null)
        {
            var value = (text ?? string.Empty).Trim().Replace("'", "''");
            var field = type != null && type != typeof(string) ? "Convert(" + column + ",'System.String')" : column;
            var isLike = string.Equals(operation, "like", StringComparison.OrdinalIgnoreCase);
            var alternates = new List<string>
            {
                value,
                value.Replace(ArabicYeh, PersianYeh).Replace(ArabicKaf, PersianKaf),
                value.Replace(PersianYeh, ArabicYeh).Replace(PersianKaf, ArabicKaf)
            };
            return string.Join(" OR ", alternates.Distinct().Select(v =>
                field + " " + operation + " '" + (isLike ? "%" + v + "%" : v) + "'"));
        }

        /// <summary>An HHmm number as text ("830") shown as HH:mm ("08:30").</summary>
        public static string ConvertToTimeFormat(string time)
        {
            var digits = (time ?? string.Empty).Trim();
            if (digits.Length == 0)
                return string.Empty;
            digits = ConvertToFourDigitNumber(digits);
            return digits.Insert(digits.Length - 2, ":");
        }

        public static string MakeTimeFormat(string time)
        {
            return time.MakeTimeFormat();
        }

        public static string MakeTimeFormat(int time)
        {
            return time.ToString(CultureInfo.InvariantCulture).MakeTimeFormat();
        }

        public static string ConvertToTowDigitNumber(this int number)
        {
            return number.ToString("00", CultureInfo.InvariantCulture);
        }

        public static string ConvertToFourDigitNumber(string number)
        {
            return (number ?? string.Empty).Trim().PadLeft(4, '0');
        }

        /// <summary>True for an H:mm or HH:mm time whose minutes are below 60.</summary>
        public static bool ValidateTime(string time)
        {
            var match = Regex.Match(time ?? string.Empty, @"^\s*(\d{1,2}):(\d{2})\s*$");
            return match.Success && int.Parse(match.Groups[2].Value, CultureInfo.InvariantCulture) < 60;
        }

        /// <summary>Reads an HH:mm time into its HHmm number; false, and the value untouched, when it is not one.</summary>
        public static bool TimeTryParse(this string time, ref int value)
        {
            if (!ValidateTime(time))
                return false;
            var parts = time.Trim().Split(':');
            value = int.Parse(parts[0], CultureInfo.InvariantCulture) * 100 + int.Parse(parts[1], CultureInfo.InvariantCulture);
            return true;
        }

        /// <summary>The value in the XOR encoding the request log keeps.</summary>
        public static string ConvertXorToString(string value)
        {
            return value == null ? null : new string(value.Select(c => (char)(c ^ XorKey)).ToArray());
        }

        public static string MakeUniqName()
        {
            return Guid.NewGuid().ToString("N");
        }
    }
}
