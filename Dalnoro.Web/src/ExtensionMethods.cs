/*
 * Formats numbers for display by swapping ASCII digits for the digit characters held in Resources,
 * and swaps them back for parsing. ToCurrentCultureNumber and ToMoneyFormat both end in
 * ToPersianNumberInPrivate. ToMoneyFormat first applies moneyFormat and moves a minus sign to the
 * end, and its string overload runs ToEnglishNumber before parsing. The other helpers copy lists
 * through JSON, give number words for 1 to 9 and label a duration in milliseconds.
 */
using Dalnoro.Web.Properties;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Dalnoro.Web {
    public static partial class ExtensionMethods {
        /// <summary>
        /// The text as an int, as Convert.ToInt32 reads it: null gives 0, other text that is not
        /// a number throws FormatException.
        /// </summary>
        public static int ToInt32(this string input) {
            return Convert.ToInt32(input);
        }


        /// <summary>
        /// Adds group separators, keeps at least one integer digit and up to four decimals, and
        /// drops trailing zeros. Separators come from the current culture, since string.Format gets
        /// no provider. Example: 1234567.5 gives 1,234,567.5 under an English culture, and 2.00m
        /// gives 2.
        /// </summary>
        private const string moneyFormat = "{0:#,0.####}";
        /// <summary>
        /// Replaces each ASCII digit 0 to 9 with its resource counterpart, one digit after another;
        /// separators, minus signs and other characters pass through unchanged.
        /// </summary>
        private static string ToPersianNumberInPrivate(string input) {
            return input.Replace("0", Resources.Number0)
                        .Replace("1", Resources.Number1)
                        .Replace("2", Resources.Number2)
                        .Replace("3", Resources.Number3)
                        .Replace("4", Resources.Number4)
                        .Replace("5", Resources.Number5)
                        .Replace("6", Resources.Number6)
                        .Replace("7", Resources.Number7)
                        .Replace("8", Resources.Number8)
                        .Replace("9", Resources.Number9);
        }
        /// <summary>
        /// Reverses ToPersianNumberInPrivate: each resource digit becomes its ASCII digit, and
        /// other characters are left as they are.
        /// </summary>
        private static string ToEnglishNumberInPrivate(string input) {
            return input.Replace(Resources.Number0, "0")
                        .Replace(Resources.Number1, "1")
                        .Replace(Resources.Number2, "2")
                        .Replace(Resources.Number3, "3")
                        .Replace(Resources.Number4, "4")
                        .Replace(Resources.Number5, "5")
                        .Replace(Resources.Number6, "6")
                        .Replace(Resources.Number7, "7")
                        .Replace(Resources.Number8, "8")
                        .Replace(Resources.Number9, "9");
        }

        /// <summary>
        /// Every ToCurrentCultureNumber overload maps to the resource digits whatever the current
        /// culture is. A negative value keeps its minus sign in front, so -42 becomes the minus
        /// sign followed by the mapped 4 and 2.
        /// </summary>
        public static string ToCurrentCultureNumber(this short input) {
            var unMaped = input.ToString();
            return string.IsNullOrEmpty(unMaped) ? string.Empty : ToPersianNumberInPrivate(unMaped);
        }

        public static string ToCurrentCultureNumber(this int input) {
            var unMaped = input.ToString();
            return string.IsNullOrEmpty(unMaped) ? string.Empty : ToPersianNumberInPrivate(unMaped);
        }

        /// <summary>
        /// A null value gives the empty string rather than a mapped zero.
        /// </summary>
        public static string ToCurrentCultureNumber(this int? input) {
            if (input == null)
                return string.Empty;

            var unMaped = input.Value.ToString();
            return string.IsNullOrEmpty(unMaped) ? string.Empty : ToPersianNumberInPrivate(unMaped);
        }

        public static string ToCurrentCultureNumber(this long input) {
            var unMaped = input.ToString();
            return string.IsNullOrEmpty(unMaped) ? "" : ToPersianNumberInPrivate(unMaped);
        }

        public static string ToCurrentCultureNumber(this long? input) {
            if (input == null)
                return string.Empty;

            var unMaped = input.Value.ToString();
            return string.IsNullOrEmpty(unMaped) ? "" : ToPersianNumberInPrivate(unMaped);
        }

        /// <summary>
        /// Maps digits only, so letters or resource digits already in the text stay as they are;
        /// null or empty gives empty.
        /// </summary>
        public static string ToCurrentCultureNumber(this string input) {
            return string.IsNullOrEmpty(input) ? "" : ToPersianNumberInPrivate(input);
        }

        /// <summary>
        /// Only 1 to 9 have word forms in Resources; 0, negatives and anything from 10 up fall back
        /// to digits. So 3 gives Number3String and 12 gives the mapped digits 1 and 2.
        /// </summary>
        public static string ToCurrentCultureNumberString(this int input) {
            switch (input) {
                case 1: {
                    return Resources.Number1String;
                }
                case 2: {
                    return Resources.Number2String;
                }
                case 3: {
                    return Resources.Number3String;
                }
                case 4: {
                    return Resources.Number4String;
                }
                case 5: {
                    return Resources.Number5String;
                }
                case 6: {
                    return Resources.Number6String;
                }
                case 7: {
                    return Resources.Number7String;
                }
                case 8: {
                    return Resources.Number8String;
                }
                case 9: {
                    return Resources.Number9String;
                }
                default: {
                    return input.ToCurrentCultureNumber();
                }
            }
        }

        /// <summary>
        /// Null or empty text comes back as "0", so a caller that parses the result gets zero.
        /// </summary>
        public static string ToEnglishNumber(this string input) {
            return string.IsNullOrEmpty(input) ? "0" : ToEnglishNumberInPrivate(input);
        }

        /// <summary>
        /// A space stays a space. Any other character runs through the string mapping and the first
        /// character of the result is taken, so a non-digit comes back unchanged.
        /// </summary>
        public static char ToEnglishNumber(this char input) {
            return string.IsNullOrEmpty(input.ToString()) || input == ' ' ? ' ' : ToEnglishNumberInPrivate(input.ToString())[0];
        }


        /// <summary>
        /// Accepts ASCII or resource digits. The text is trimmed, inner spaces are removed and
        /// digits are turned to ASCII before double.Parse. That parse reads with the current
        /// culture, allows its group separators and throws FormatException on non-numeric text.
        /// Example: " 1 234.5 " becomes 1234.5, then the mapped form of 1,234.5 under an English
        /// culture.
        /// </summary>
        public static string ToMoneyFormat(this string str) {
            if (string.IsNullOrWhiteSpace(str))
                return string.Empty;

            str = str.Trim().Replace(" ", "").ToEnglishNumber();
            if (string.IsNullOrWhiteSpace(str))
                return "";

            var result = string.Format(moneyFormat, double.Parse(str));
            // The minus sign is moved to the end, so -1500 formats as -1,500 and is returned as
            // the mapped 1,500-.
            if (result.Contains("-"))
                result = result.Replace("-", "") + "-";

            return ToPersianNumberInPrivate(result);
        }

        /// <summary>
        /// The integer overloads never show decimals, because the #### part only prints fraction
        /// digits that exist.
        /// </summary>
        public static string ToMoneyFormat(this int input) {
            var result = string.Format(moneyFormat, input);
            if (result.Contains("-"))
                result = result.Replace("-", "") + "-";

            return ToPersianNumberInPrivate(result);
        }

        /// <summary>
        /// A null value gives the empty string; any other value is formatted like a plain int.
        /// </summary>
        public static string ToMoneyFormat(this int? input) {
            if (input == null)
                return "";

            var result = string.Format(moneyFormat, input.Value);
            if (result.Contains("-"))
                result = result.Replace("-", "") + "-";

            return ToPersianNumberInPrivate(result);
        }

        public static string ToMoneyFormat(this short input) {
            var result = string.Format(moneyFormat, input);
            if (result.Contains("-"))
                result = result.Replace("-", "") + "-";

            return ToPersianNumberInPrivate(result);
        }

        public static string ToMoneyFormat(this short? input) {
            if (input == null)
                return "";

            var result = string.Format(moneyFormat, input.Value);
            if (result.Contains("-"))
                result = result.Replace("-", "") + "-";

            return ToPersianNumberInPrivate(result);
        }

        public static string ToMoneyFormat(this byte input) {
            var result = string.Format(moneyFormat, input);
            if (result.Contains("-"))
                result = result.Replace("-", "") + "-";

            return ToPersianNumberInPrivate(result);
        }

        public static string ToMoneyFormat(this uint input) {
            var result = string.Format(moneyFormat, input);
            if (result.Contains("-"))
                result = result.Replace("-", "") + "-";

            return ToPersianNumberInPrivate(result);
        }

        public static string ToMoneyFormat(this long input) {
            var result = string.Format(moneyFormat, input);
            if (result.Contains("-"))
                result = result.Replace("-", "") + "-";

            return ToPersianNumberInPrivate(result);
        }

        /// <summary>
        /// Decimals beyond the fourth are rounded by the format, so 12.34567m gives 12.3457.
        /// </summary>
        public static string ToMoneyFormat(this decimal input) {
            var result = string.Format(moneyFormat, input);
            if (result.Contains("-"))
                result = result.Replace("-", "") + "-";

            return ToPersianNumberInPrivate(result);
        }

        public static string ToMoneyFormat(this double input) {
            var result = string.Format(moneyFormat, input);
            if (result.Contains("-"))
                result = result.Replace("-", "") + "-";

            return ToPersianNumberInPrivate(result);
        }

        public static string ToMoneyFormat(this ulong input) {
            var result = string.Format(moneyFormat, input);
            if (result.Contains("-"))
                result = result.Replace("-", "") + "-";

            return ToPersianNumberInPrivate(result);
        }

        public static string ToMoneyFormat(this float input) {
            var result = string.Format(moneyFormat, input);
            if (result.Contains("-"))
                result = result.Replace("-", "") + "-";

            return ToPersianNumberInPrivate(result);
        }

        /// <summary>
        /// Makes a deep copy by a JSON round trip. The result is a new List&lt;T&gt; whose elements
        /// are rebuilt from JSON, so only what Json.NET serializes survives, and changing the copy
        /// leaves the original elements untouched. A null input serializes to null and comes back
        /// as null.
        /// </summary>
        public static IEnumerable<T> CopyList<T>(this IEnumerable<T> lst) {
            var tmpJson = JsonConvert.SerializeObject(lst);
            return JsonConvert.DeserializeObject<List<T>>(tmpJson);
        }

        /// <summary>
        /// Zero gives the empty string. Values under 1000, negatives included, are shown as whole
        /// milliseconds with that unit's suffix, and larger values as seconds.
        /// </summary>
        public static string FormatExecutionTime(this int ms) {
            if (ms == 0)
                return string.Empty;

            if (ms < 1000)
                return ms.ToString() + " میلی\u200Cثانیه";

            // Seconds use the invariant culture and at most two decimals: 1500 gives 1.5, 1234
            // gives 1.23 and 2000 gives 2.
            var doubleMs = ms / 1000.0;
            return doubleMs.ToString("0.##", CultureInfo.InvariantCulture) + " ثانیه";
        }
    }
}
