using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace Dalnoro.Common
{
    /// <summary>String conversions and checks the parts call as StringMethods.X.</summary>
    public static class StringMethods
    {
        public static bool IsNullOrEmpty(string value)
        {
            return value.IsNullOrEmpty();
        }

        public static bool IsNotNullOrEmpty(string value)
        {
            return value.IsNotNullOrEmpty();
        }

        public static string ToNotNullString(string value)
        {
            return value ?? string.Empty;
        }

        /// <summary>As Convert.ToInt32 reads it: null gives 0, text that is no number throws.</summary>
        public static int ToInt32(string value)
        {
            return Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        /// <summary>True when the length of the text (none counts as empty) lies in minLength..maxLength.</summary>
        public static bool CheckInputStringRange(string value, int maxLength, int minLength)
        {
            var length = (value ?? string.Empty).Length;
            return length >= minLength && length <= maxLength;
        }

        public static string FormatCurrentCulture(object value)
        {
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        public static string FormatInvariantCulture(string format, params object[] args)
        {
            return string.Format(CultureInfo.InvariantCulture, format, args);
        }

        /// <summary>
        /// The stored form of a password: the SHA-512 of its UTF-8 bytes in lowercase hex, as the
        /// setup program writes it into the Users table.
        /// </summary>
        public static string ToSha512(this string value)
        {
            var result = new StringBuilder();
            using (var hash = SHA512.Create())
            {
                foreach (var b in hash.ComputeHash(Encoding.UTF8.GetBytes(value)))
                    result.Append(b.ToString("x2"));
            }
            return result.ToString();
        }

        /// <summary>
        /// Drops the zeros that lead a number, keeping one digit: "008:30" gives "8:30", "000:30"
        /// gives "0:30" and "-01:30" gives "-1:30".
        /// </summary>
        public static string RemoveRedundantLeftZeroes(this string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            var start = value[0] == '-' ? 1 : 0;
            var index = start;
            while (index < value.Length - 1 && value[index] == '0' && char.IsDigit(value[index + 1]))
                index++;
            return value.Substring(0, start) + value.Substring(index);
        }

        /// <summary>
        /// Persian and Arabic-Indic digits as 0-9 and the Arabic yeh and kaf as the Persian letters,
        /// so typed text reads the same whichever keyboard gave it ("۱۴۰۲" gives "1402").
        /// </summary>
        public static string ToStandardPersianStringWithPersianNumber(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            var result = new StringBuilder(value.Length);
            foreach (var c in value.PersianCharsToUnicode())
            {
                if (c >= '\u06F0' && c <= '\u06F9')
                    result.Append((char)('0' + (c - '\u06F0')));
                else if (c >= '\u0660' && c <= '\u0669')
                    result.Append((char)('0' + (c - '\u0660')));
                else
                    result.Append(c);
            }
            return result.ToString();
        }
    }
}
