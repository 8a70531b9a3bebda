/*
 * Helpers that turn raw values into display text or typed values: HTML stripping, digit-packed
 * times shown with a colon, Persian calendar dates and day names via MD.PersianDateTime, and
 * null/DBNull-tolerant casts from objects. The time helpers treat an integer or text as packed
 * digits (hours then minutes, sometimes then seconds) and insert a colon before the last two
 * digits. The cast helpers map DBNull and empty text to null or a default before converting. Each
 * method is independent and holds no shared state.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using MD.PersianDateTime;

namespace Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities
{
    public static partial class ExtensionMethods
    {
        public static string RemoveHtmlTags(this string inputString, string replaceWithString = "")
        {
            // Null or whitespace input gives an empty string. The pattern matches an opening or
            // closing tag that starts with a letter, so "<b>Hi</b>" becomes "Hi", while a lone "<"
            // or "<3" is kept.
            return (string.IsNullOrWhiteSpace(inputString)) ? string.Empty
                 : Regex.Replace(inputString, "</?[a-z][a-z0-9]*[^<>]*>", replaceWithString, RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }
        public static string ToPersianDateFormat(this int input)
        {
            // Only an eight-digit number is passed to PersianDateTime; any other length is
            // returned as its plain digits.
            return input.ToString().Length != 8 ? input.ToString() :
                    new PersianDateTime(input).ToShortDateString();
        }

        public static string ToTimeFormat(this int input)
        {
            // Zero is returned as "0" instead of being padded to "00:00".
            if (input == 0)
                return input.ToString();

            // Padding to four digits gives hours and minutes, so 830 becomes "0830" and then
            // "08:30".
            var result = input.ToString().PadLeft(4, '0');
            return result.Insert(result.Length - 2, ":");
        }
        
        public static string ToTimeFormat(this Int32? input)
        {
            return (!input.HasValue) ? string.Empty : input.Value.ToTimeFormat();
        }

        public static string ToCompleteTimeFormat(this int input)
        {
            // Pads to six digits, but only one colon is inserted, before the last two digits:
            // 83015 becomes "083015" and then "0830:15".
            var result = input.ToString().PadLeft(6, '0');
            return result.Insert(result.Length - 2, ":");
        }

        public static string ToCompleteTimeFormat(this int? input)
        {
            var inpoot = input.ToString().PadLeft(6, '0');
            return inpoot.Insert(inpoot.Length - 2, ":");
        }

        public static string ToCompleteTimeFormatNotZerro(this int input)
        {
            // Same result as the non-nullable ToCompleteTimeFormat, except zero gives "0".
            return input == 0 ? "0" : input.ToString().PadLeft(6, '0').Insert(input.ToString().PadLeft(6, '0').Length - 2, ":");
        }

        public static string ToCompleteTimeFormat(this string input)
        {
            // Null or whitespace text is returned unchanged, so null stays null.
            if (string.IsNullOrWhiteSpace(input))
                return input;

            var result = input.PadLeft(6, '0');
            return result.Insert(result.Length - 2, ":");
        }
        
        public static string ToPersianDate(this DateTime input)
        {
            return new PersianDateTime(input).ToShortDateString();
        }

        public static PersianDateTime ToPersian(this DateTime input)
        {
            return new PersianDateTime(input);
        }

        /// <summary>
        /// تبدیل تاریخ به فرمت یونیورسال شمسی
        /// </summary>
        /// <param name="englishNumber">بازگشت سال به فرمت انگلیسی</param>
        public static string ToPersianDate(this DateTime input, bool englishNumber)
        {
            PersianDateTime pc = new PersianDateTime();
            pc.InitializeFromDateTime(input);
            pc.IsEnglishNumber = englishNumber == true ? true : false;
            // The invariant culture together with IsEnglishNumber decides which digits appear in
            // the year-month-day text.
            return pc.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }
        public static int ToPersianDateInt(this DateTime input)
        {
            PersianDateTime pc = new PersianDateTime(input);
            return pc.ToInt();
        }
        /// <summary>
        /// تبدیل روزها به فارسی
        /// </summary>
        public static string ToPersianDayName(this PersianDateTime input)
        {
            // A value outside the seven PersianDayOfWeek members falls to the default and gives an
            // empty string. The two-word names use a no-break space so they are not split across
            // lines.
            switch (input.DayOfWeek)
            {
                case PersianDayOfWeek.Saturday:
                    return "شنبه";
                case PersianDayOfWeek.Sunday:
                    return "یکشنبه";
                case PersianDayOfWeek.Monday:
                    return "دوشنبه";
                case PersianDayOfWeek.Tuesday:
                    return "سه\u00A0شنبه";
                case PersianDayOfWeek.Wednesday:
                    return "چهارشنبه";
                case PersianDayOfWeek.Thursday:
                    return "پنج\u00A0شنبه";
                case PersianDayOfWeek.Friday:
                    return "جمعه";
                default:
                    return string.Empty;
            }
        }

        public static string MakeTimeFormat(this string Time)
        {
            // Each text length gets its own insertion, so "830" becomes "8:30"; text longer than
            // seven characters is returned unchanged.
            if (Time.Length < 4)
                Time = Time.Insert(Time.Length - 2, ":");
            else if (Time.Length == 4)
                Time = "0" + Time.Insert(Time.Length - 3, ":");
            else if (Time.Length == 5)
                Time = "00" + Time.Insert(Time.Length - 4, ":");
            else if (Time.Length == 6)
                Time = Time.Insert(Time.Length - 1, "00:0");
            else if (Time.Length == 7)
                Time = Time.Insert(Time.Length, "00:00");
            return Time;
        }

        public static string ConvertToFourDigitNumber(this string strHour)
        {
            // Lengths one to three are left-padded with zeros to four characters ("7" becomes
            // "0007"); longer text is returned as is.
            switch (strHour.Length)
            {
                case 1:
                    return strHour.PadLeft(4, '0');
                case 2:
                    return strHour.PadLeft(4, '0');
                case 3:
                    return strHour.PadLeft(4, '0');
                default:
                    return strHour;
            }

        }

        public static string ConvertToTimeFormat(this string time)
        {
            // An HHmm number as text ("830") shown as HH:mm ("08:30"); an empty text stays empty.
            var digits = (time ?? string.Empty).Trim();
            if (digits.Length == 0)
                return string.Empty;
            // Padding first keeps the colon between hours and minutes: "930" becomes "0930" and
            // then "09:30". Text of five or more digits is not padded, so "12345" gives "123:45".
            digits = digits.ConvertToFourDigitNumber();
            return digits.Insert(digits.Length - 2, ":");
        }

        public static DateTime? CastDateTimeNullable(this Object argDateTime)
        {
            // Convert.ToString returns an empty string for null, so null, DBNull and empty text
            // all give null.
            return (argDateTime is DBNull || Convert.ToString(argDateTime) == "")
                ? (DateTime?)null
                : Convert.ToDateTime(argDateTime);
        }

        public static bool? CastBoolNullable(this Object argBool)
        {
            // Non-empty text must read "True" or "False" (any case) for Convert.ToBoolean to
            // accept it.
            return (argBool == null || argBool is DBNull || Convert.ToString(argBool) == "")
                ? (bool?)null
                : Convert.ToBoolean(argBool.ToString());
        }

        /// <summary>Null, DBNull and empty text give false; other text is parsed as a bool.</summary>
        public static bool CastBool(this Object argBool)
        {
            return argBool.CastBoolNullable() ?? false;
        }

        public static int? CastIntNullable(this Object arg)
        {
            return (arg is DBNull || Convert.ToString(arg) == "")
                ? (int?)null
                : Convert.ToInt32(arg);
        }

        public static int CastInt(this Object arg)
        {
            try
            {
                // Any conversion error, for example text that is not a number, is caught below,
                // written to the console and turned into 0.
                return (arg == null || arg is DBNull || Convert.ToString(arg) == "")
                ? 0
                : Convert.ToInt32(arg);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return 0;
            }
        }

        public static Int16 CastShort(this Object arg)
        {
            // Null, DBNull and empty text give 0; anything else goes through Convert.ToInt16.
            return Convert.ToInt16((arg == null || arg is DBNull ||
                                        Convert.ToString(arg) == "")
                                            ? 0 : Convert.ToInt16(arg));
        }

        public static double CastDouble(this Object arg)
        {
            // DBNull and empty text, including null through Convert.ToString, give 0.
            return (arg is DBNull || Convert.ToString(arg) == "")
                ? 0 :
                Convert.ToDouble(arg);
        }

        public static string CastString(this Object arg)
        {
            // Null also gives an empty string, because Convert.ToString returns empty for a null
            // object.
            return (arg is DBNull)
                ? string.Empty
                : Convert.ToString(arg);
        }

        public static int ToMinute(this string input)
        {
            input = input.Replace(":", "");
            // After the colons are removed, the last two digits are minutes and the rest hours:
            // "12:30" becomes "1230", so 12 * 60 + 30 = 750. Text shorter than four digits gives
            // 0.
            return string.IsNullOrWhiteSpace(input) || input.Length < 4 ? 0 :
                                              (((int.Parse(input.Substring(0, input.Length - 2)) * 60) + int.Parse(input.Substring(input.Length - 2))));
        }

        public static int ToMinute(this int input)
        {
            // Hundreds are hours and the rest minutes: 1230 gives 12 * 60 + 30 = 750.
            return ((input / 100) * 60) + (input % 100);
        }

        public static string ReverseDate(this string s)
        {
            var result = s;
            var strResult = s;
            var dateParts = strResult.Split('/');


            // Only text with exactly two slashes is reordered, so "a/b/c" becomes "c/b/a";
            // anything else is returned unchanged.
            if (dateParts.Length == 3)
            {
                var reversedParts = new string[5];
                reversedParts[0] = dateParts[2];
                reversedParts[1] = "/";
                reversedParts[2] = dateParts[1];
                reversedParts[3] = "/";
                reversedParts[4] = dateParts[0];
                result = string.Concat(reversedParts);
            }

            return result;

        }

    }
}
