/*
 * Converts values between service DTOs and web view models. Persian-calendar dates and times, held
 * as integers or strings, are turned into display text and back. Numeric codes become resource
 * titles or percentages. Numbered properties such as Sh1 to Sh20, M1 to M12 and Hour1 to Hour24
 * are packed into lists or JSON and unpacked again by building their names at run time. The
 * methods that take a source and a destination have the shape of AutoMapper before- and after-map
 * actions, and several of them read values the main map has already written. Most converters are
 * paired with a lazily filled static MethodInfo found by name, and card titles come from the
 * shared CachedParams.AllBranchCards collection.
 */
using AutoMapper;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Web.Mvc;

using static Dalnoro.Common.ReflectionHelper;
using static Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities.DalnoroDateAndTimeMethods;


namespace Dalnoro.Web
{
    /// <summary>
    /// در این کلاس متدهایی قرار دارند که در کلاس پروفایلر به کار می روند
    ///</summary>
    public static partial class AutoMapperResolvers
    {
        /// <summary>
        /// Resolves the PropertyInfo named by a lambda such as x =&gt; x.Title. The body must be a
        /// plain member access. A method call throws ArgumentException because it is not a
        /// MemberExpression, and so does a conversion the compiler inserts, for example when a
        /// value-type property is read as object. A field access also throws, and so does a
        /// property whose ReflectedType is neither TClass nor one of its base classes.
        /// </summary>
        static PropertyInfo GetProperty<TClass, TValue>(Expression<Func<TClass, TValue>> accessor)
        {
            Type classType = typeof(TClass);
            MemberExpression me = accessor.Body as MemberExpression;
            if (me == null)
                throw new ArgumentException($"Expression '{accessor}' refers to a method, not a property.");

            PropertyInfo pi = me.Member as PropertyInfo;
            if (pi == null)
                throw new ArgumentException($"Expression '{accessor}' refers to a field, not a property.");
            // IsSubclassOf is false for a type compared with itself, so equality is tested
            // separately. A property declared on a base class passes because TClass derives from
            // that class.
            if (classType != pi.ReflectedType && !classType.IsSubclassOf(pi.ReflectedType))
                throw new ArgumentException($"Expresion '{accessor}' refers to a property that is not from type {classType}.");
            return pi;
        }

        /// <summary>
        /// Backing store for the lazily resolved ToPersianNumber lookup with an int? first
        /// parameter. Null means not yet resolved, so a lookup that returns null is tried again on
        /// every access.
        /// </summary>
        static MethodInfo fToPersianNumberWithNullableIntParameter { get; set; }
        public static MethodInfo ToPersianNumberWithNullableIntParameter
        {
            get
            {
                if (fToPersianNumberWithNullableIntParameter != null) { return fToPersianNumberWithNullableIntParameter; }
                else
                {
                    Type classWhichMethodBelongTo = typeof(ExtensionMethods);
                    string methodName = "ToPersianNumber";
                    Type[] paramTypes = new Type[2];
                    paramTypes[0] = typeof(int?);
                    // ActionName performs the lookup on ExtensionMethods with this name and these
                    // parameter types. Its result, null included, is stored as is.
                    fToPersianNumberWithNullableIntParameter = ActionName(classWhichMethodBelongTo, methodName, paramTypes);
                    return fToPersianNumberWithNullableIntParameter;
                }

            }
        }

        /// <summary>
        /// Same lazy pattern as the int? variant, differing only in typeof(int) as the first
        /// parameter type.
        /// </summary>
        static MethodInfo fToPersianNumberWithIntParameter { get; set; }
        public static MethodInfo ToPersianNumberWithIntParameter
        {
            get
            {
                if (fToPersianNumberWithIntParameter != null) { return fToPersianNumberWithIntParameter; }
                else
                {
                    Type classWhichMethodBelongTo = typeof(ExtensionMethods);
                    string methodName = "ToPersianNumber";
                    Type[] paramTypes = new Type[2];
                    paramTypes[0] = typeof(int);
                    fToPersianNumberWithIntParameter = ActionName(classWhichMethodBelongTo, methodName, paramTypes);
                    return fToPersianNumberWithIntParameter;
                }
            }
        }

        /// <summary>
        /// Type searched by every name-based GetMethod lookup in this class. GetMethod(name, flags)
        /// throws AmbiguousMatchException when more than one public static method has that name.
        /// Adding an overload to any method looked up here therefore makes its property throw on
        /// first access.
        /// </summary>
        static readonly Type classType = typeof(AutoMapperResolvers);
        /// <summary>
        /// Cache for the ConvertIntTimeToString lookup. The same null-means-unset pattern is
        /// repeated for each MethodInfo property below.
        /// </summary>
        static MethodInfo fConvertIntTimeToStringMethodInfo { get; set; }
        public static MethodInfo ConvertIntTimeToStringMethodInfo
        {
            get
            {
                if (fConvertIntTimeToStringMethodInfo != null) { return fConvertIntTimeToStringMethodInfo; }
                else
                {
                    // nameof keeps the looked-up name in step with a rename of the method.
                    fConvertIntTimeToStringMethodInfo = classType.GetMethod(nameof(ConvertIntTimeToString), BindingFlags.Public | BindingFlags.Static);
                    return fConvertIntTimeToStringMethodInfo;
                }
            }
        }
        /// <summary>
        /// Formats a signed time value as hours and minutes. ExtractHourAndMinute splits the
        /// absolute value into hour at index 0 and minute at index 1, after going through
        /// ConvertMinutesToTimeDuration when isTotalMinutes is set. Hours are padded to digitNumber
        /// digits and minutes always to two. The sign, left-zero trimming and culture digits are
        /// then applied in that order.
        /// </summary>
        public static string ConvertIntTimeToString(int numericPersianTime, bool isDuration, int digitNumber, bool negativeAbility, bool removeLeftZeroes, bool isTotalMinutes, bool convertToCurrentCulture)
        {
            bool isItNegative = numericPersianTime < 0;
            // Math.Abs throws OverflowException for int.MinValue. Without negativeAbility the sign
            // is lost, so a negative and a positive value of the same size give the same text.
            numericPersianTime = Math.Abs(numericPersianTime);
            int[] hourAndMinute = isTotalMinutes ? numericPersianTime.ConvertMinutesToTimeDuration().ExtractHourAndMinute() : numericPersianTime.ExtractHourAndMinute();
            digitNumber = digitNumber <= 0 ? 2 : digitNumber;
            string formattedPersianTime;
            // Builds a composite format with digitNumber zeros, which is 2 when the argument is
            // zero or negative. For example, digitNumber 3 gives {0:000}, so hour 7 prints as 007.
            // The doubled braces emit literal braces from the interpolated string.
            string strIntParameter = $"{{0:{new string('0', digitNumber)}}}";
            if (isDuration)
            {
                string formattedHour = string.Format(strIntParameter, hourAndMinute[0]);
                formattedPersianTime = string.Format("{0}:{1:00}", formattedHour, hourAndMinute[1]);
            }
            else
            {
                string formattedHour = string.Format(strIntParameter, hourAndMinute[0]);
                formattedPersianTime = string.Format("{0}:{1:00}", formattedHour, hourAndMinute[1]);
            }

            // One leading zero is dropped before the minus is added, so the width stays the same.
            // With two hour digits, 3 hours 15 minutes gives 03:15, then 3:15, then -3:15. Only
            // one zero is removed: with digitNumber 3 the text becomes -03:15.
            if (isItNegative && negativeAbility)
            {
                if (formattedPersianTime[0] == '0') formattedPersianTime = formattedPersianTime.Remove(0, 1);
                formattedPersianTime = $"-{formattedPersianTime}";
            }
            // Trimming runs after the sign is added, so it may see text that begins with a minus.
            if (removeLeftZeroes) formattedPersianTime = formattedPersianTime.RemoveRedundantLeftZeroes();
            // Digit conversion is the last step. The test above compares against the ASCII digit
            // '0', before any conversion has happened.
            if (convertToCurrentCulture) formattedPersianTime = formattedPersianTime.ToCurrentCultureNumber();
            return formattedPersianTime;
        }

        static MethodInfo fConvertNullableIntTimeToStringMethodInfo { get; set; }
        public static MethodInfo ConvertNullableIntTimeToStringMethodInfo
        {
            get
            {
                if (fConvertNullableIntTimeToStringMethodInfo != null) { return fConvertNullableIntTimeToStringMethodInfo; }
                else
                {
                    fConvertNullableIntTimeToStringMethodInfo = classType.GetMethod(nameof(ConvertNullableIntTimeToString), BindingFlags.Public | BindingFlags.Static);
                    return fConvertNullableIntTimeToStringMethodInfo;
                }
            }
        }
        /// <summary>
        /// Null gives an empty string. Any value, zero included, is formatted by
        /// ConvertIntTimeToString with the same options.
        /// </summary>
        public static string ConvertNullableIntTimeToString(int? numericPersianTime, bool isDuration, int digitNumber, bool negativeAbility, bool removeLeftZeroes, bool isTotalMinutes, bool convertToCurrentCulture)
        {
            if (numericPersianTime.HasValue == false) { return string.Empty; }
            return ConvertIntTimeToString(numericPersianTime.Value, isDuration, digitNumber, negativeAbility, removeLeftZeroes, isTotalMinutes, convertToCurrentCulture);
        }

        static MethodInfo fConvertTimeStringToIntMethodInfo { get; set; }
        public static MethodInfo ConvertTimeStringToIntMethodInfo
        {
            get
            {
                if (fConvertTimeStringToIntMethodInfo != null) { return fConvertTimeStringToIntMethodInfo; }
                else
                {
                    fConvertTimeStringToIntMethodInfo = classType.GetMethod(nameof(ConvertTimeStringToInt), BindingFlags.Public | BindingFlags.Static);
                    return fConvertTimeStringToIntMethodInfo;
                }
            }
        }
        /// <summary>
        /// ConvertTimeDurationStringToInt returns a nullable. Where it yields null the result is 0,
        /// so a string that doesn't parse can't be told apart from a zero time.
        /// </summary>
        public static int ConvertTimeStringToInt(string formattedPersianTime) => formattedPersianTime.ConvertTimeDurationStringToInt().GetValueOrDefault();

        /// <summary>
        /// Applies ConvertIntTimeToString to every element with the same options, keeping order and
        /// count. A null list makes Select throw ArgumentNullException.
        /// </summary>
        public static List<string> ConvertIntTimeListStringTimeList(List<int> intTimeList, bool isDuration, int digitNumber, bool negativeAbility, bool removeLeftZeroes, bool isTotalMinutes, bool convertToCurrentCulture)
        {
            return intTimeList.Select(x => AutoMapperResolvers.ConvertIntTimeToString(x, isDuration, digitNumber, negativeAbility, removeLeftZeroes, isTotalMinutes, convertToCurrentCulture)).ToList();
        }
        /// <summary>
        /// The short overload widens each element to int before formatting, so it gives the same
        /// text as the int overload for equal values.
        /// </summary>
        public static List<string> ConvertIntTimeListStringTimeList(List<short> intTimeList, bool isDuration, int digitNumber, bool negativeAbility, bool removeLeftZeroes, bool isTotalMinutes, bool convertToCurrentCulture)
        {
            return intTimeList.Select(x => AutoMapperResolvers.ConvertIntTimeToString(x, isDuration, digitNumber, negativeAbility, removeLeftZeroes, isTotalMinutes, convertToCurrentCulture)).ToList();
        }

        public static string GetTimeInterval(int startTime, int endTime) => startTime.GetTimeSpanStringOfTwoTimes(endTime, 0);

        static MethodInfo fConvertIntDateToStringMethodInfo { get; set; }
        public static MethodInfo ConvertIntDateToStringMethodInfo
        {
            get
            {
                if (fConvertIntDateToStringMethodInfo != null) { return fConvertIntDateToStringMethodInfo; }
                else
                {
                    fConvertIntDateToStringMethodInfo = classType.GetMethod(nameof(ConvertIntDateToString), BindingFlags.Public | BindingFlags.Static);
                    return fConvertIntDateToStringMethodInfo;
                }
            }
        }
        /// <summary>
        /// Zero and negative numbers stand for no date and give an empty string. Any positive
        /// number goes to PersianDateTime.Parse and is printed with ToShortDateString.
        /// </summary>
        public static string ConvertIntDateToString(int numericPersianDate)
        {
            if (numericPersianDate <= 0) { return string.Empty; }
            return PersianDateTime.Parse(numericPersianDate).ToShortDateString();
        }
        /// <summary>
        /// Zero or negative gives default(DateTime), which equals DateTime.MinValue, so a missing
        /// date shows up as that value rather than as null.
        /// </summary>
        public static DateTime ConvertIntDateToDateTime(int numericPersianDate)
        {
            if (numericPersianDate <= 0)
            {
                DateTime empty = default;
                return empty;
            }
            else
            {
                var result = PersianDateTime.Parse(numericPersianDate);
                return result.ToDateTime();
            }
        }

        static MethodInfo fConvertNullableIntDateToStringMethodInfo { get; set; }
        public static MethodInfo ConvertNullableIntDateToStringMethodInfo
        {
            get
            {
                if (fConvertNullableIntDateToStringMethodInfo != null) { return fConvertNullableIntDateToStringMethodInfo; }
                else
                {
                    fConvertNullableIntDateToStringMethodInfo = classType.GetMethod(nameof(ConvertNullableIntDateToString), BindingFlags.Public | BindingFlags.Static);
                    return fConvertNullableIntDateToStringMethodInfo;
                }
            }
        }
        /// <summary>
        /// For null, the lifted comparison null &lt;= 0 is false, so it is the HasValue test that
        /// returns the empty string. The order of the two tests therefore doesn't change the
        /// result.
        /// </summary>
        public static string ConvertNullableIntDateToString(int? numericPersianDate)
        { if (numericPersianDate <= 0 || numericPersianDate.HasValue == false) { return string.Empty; } return ConvertIntDateToString(numericPersianDate.Value); }

        static MethodInfo fConvertDateTimeToStringMethodInfo { get; set; }
        public static MethodInfo ConvertDateTimeToStringMethodInfo
        {
            get
            {
                if (fConvertDateTimeToStringMethodInfo != null) { return fConvertDateTimeToStringMethodInfo; }
                else
                {
                    fConvertDateTimeToStringMethodInfo = classType.GetMethod(nameof(ConvertDateTimeToString), BindingFlags.Public | BindingFlags.Static);
                    return fConvertDateTimeToStringMethodInfo;
                }
            }
        }
        /// <summary>
        /// Converts a Gregorian DateTime to the Persian calendar and prints its short date form.
        /// </summary>
        public static string ConvertDateTimeToString(DateTime dateTime)
        {
            PersianDateTime perDateTime = new PersianDateTime(dateTime);
            return perDateTime.ToShortDateString();
        }

        /// <summary>
        /// Same calendar conversion as ConvertDateTimeToString, printed in the long date-and-time
        /// form.
        /// </summary>
        public static string ConvertDateTimeToLongDateTimeString(DateTime dateTime)
        {
            PersianDateTime perDateTime = new PersianDateTime(dateTime);
            return perDateTime.ToLongDateTimeString();
        }

        /// <summary>
        /// Keeps only the hours and minutes of the time of day, each padded to two digits on a
        /// 24-hour clock. Seconds are dropped, so 14:05:59 prints as 14:05 before its digits are
        /// converted to the current culture.
        /// </summary>
        public static string GetTimeString(DateTime dateTime)
        {
            TimeSpan TS = dateTime.TimeOfDay;
           return string.Format("{0:00}:{1:00}", TS.Hours, TS.Minutes).ToCurrentCultureNumber();
        }

        static MethodInfo fConvertNullableDateTimeToStringMethodInfo { get; set; }
        public static MethodInfo ConvertNullableDateTimeToStringMethodInfo
        {
            get
            {
                if (fConvertNullableDateTimeToStringMethodInfo != null) { return fConvertNullableDateTimeToStringMethodInfo; }
                else
                {
                    fConvertNullableDateTimeToStringMethodInfo = classType.GetMethod(nameof(ConvertNullableDateTimeToString), BindingFlags.Public | BindingFlags.Static);
                    return fConvertNullableDateTimeToStringMethodInfo;
                }
            }
        }
        /// <summary>
        /// There is no null test here: a null DateTime? goes straight to the PersianDateTime
        /// constructor, which decides the result.
        /// </summary>
        public static string ConvertNullableDateTimeToString(DateTime? dateTime)
        {
            PersianDateTime perDateTime = new PersianDateTime(dateTime);
            return perDateTime.ToShortDateString();
        }

        static MethodInfo fConvertDateStringToIntMethodInfo { get; set; }
        public static MethodInfo ConvertDateStringToIntMethodInfo
        {
            get
            {
                if (fConvertDateStringToIntMethodInfo != null) { return fConvertDateStringToIntMethodInfo; }
                else
                {
                    fConvertDateStringToIntMethodInfo = classType.GetMethod(nameof(ConvertDateStringToInt), BindingFlags.Public | BindingFlags.Static);
                    return fConvertDateStringToIntMethodInfo;
                }
            }
        }
        /// <summary>
        /// Same null-to-0 rule as ConvertTimeStringToInt: a string that doesn't parse yields 0.
        /// </summary>
        public static int ConvertDateStringToInt(string persianDateString) => persianDateString.ConvertPersianDateStringToInt().GetValueOrDefault();

        static MethodInfo fConvertDateStringToNullableIntMethodInfo { get; set; }
        public static MethodInfo ConvertDateStringToNullableIntMethodInfo
        {
            get
            {
                if (fConvertDateStringToNullableIntMethodInfo != null) { return fConvertDateStringToNullableIntMethodInfo; }
                else
                {
                    fConvertDateStringToNullableIntMethodInfo = classType.GetMethod(nameof(ConvertDateStringToNullableInt), BindingFlags.Public | BindingFlags.Static);
                    return fConvertDateStringToNullableIntMethodInfo;
                }
            }
        }
        /// <summary>
        /// Keeps the nullable result, so a string that doesn't parse yields null instead of 0.
        /// </summary>
        public static int? ConvertDateStringToNullableInt(string persianDateString) => persianDateString.ConvertPersianDateStringToInt();

        static MethodInfo fConvertDateStringToDateTimeMethodInfo { get; set; }
        public static MethodInfo ConvertDateStringToDateTimeMethodInfo
        {
            get
            {
                if (fConvertDateStringToDateTimeMethodInfo != null) { return fConvertDateStringToDateTimeMethodInfo; }
                else
                {
                    fConvertDateStringToDateTimeMethodInfo = classType.GetMethod(nameof(ConvertDateStringToDateTime), BindingFlags.Public | BindingFlags.Static);
                    return fConvertDateStringToDateTimeMethodInfo;
                }
            }
        }
        public static DateTime ConvertDateStringToDateTime(string persianDateString)
        {
            var result = PersianDateTime.TryParse(persianDateString, out var persianDate, @"\/|-");
            return persianDate.ToDateTime();
        }

        static MethodInfo fConvertDateStringToNullableDateTimeMethodInfo { get; set; }
        public static MethodInfo ConvertDateStringToNullableDateTimeMethodInfo
        {
            get
            {
                if (fConvertDateStringToNullableDateTimeMethodInfo != null) { return fConvertDateStringToNullableDateTimeMethodInfo; }
                else
                {
                    fConvertDateStringToNullableDateTimeMethodInfo = classType.GetMethod(nameof(ConvertDateStringToNullableDateTime), BindingFlags.Public | BindingFlags.Static);
                    return fConvertDateStringToNullableDateTimeMethodInfo;
                }
            }
        }
        /// <summary>
        /// The last TryParse argument is a separator pattern that matches a slash or a hyphen. The
        /// success flag decides the result: a failed parse returns null instead of a converted
        /// date.
        /// </summary>
        public static DateTime? ConvertDateStringToNullableDateTime(string persianDateString)
        {
            var result = PersianDateTime.TryParse(persianDateString, out var persianDate, @"\/|-");
            return result ? persianDate.ToDateTime() : (DateTime?)null;
        }

        /// <summary>
        /// Reads from dest, not src, so it must run after the main map has filled the M1 to M12
        /// fields and their formatted texts. Run earlier, both lists would hold default values.
        /// </summary>
        public static void AfterEmpYearSpecsMap(DtoEmpYearSpec src, EmpYearSpecModel dest)
        {
            dest.MonthsTimeValues = EmpYearSpecTimeValues(dest);
            dest.MonthsCountValues = EmpYearSpecCountValues(dest);
        }
        /// <summary>
        /// Pairs month numbers 1 to 12, in order, with the formatted time text of the matching
        /// month field. A null model gives an empty list rather than twelve entries.
        /// </summary>
        public static List<KeyValuePair<int, string>> EmpYearSpecTimeValues(EmpYearSpecModel destination)
        {
            var result = new List<KeyValuePair<int, string>>();
            if (destination == null) { return result; }
            result.Add(new KeyValuePair<int, string>(1, destination.M1TimeFormatted));
            result.Add(new KeyValuePair<int, string>(2, destination.M2TimeFormatted));
            result.Add(new KeyValuePair<int, string>(3, destination.M3TimeFormatted));
            result.Add(new KeyValuePair<int, string>(4, destination.M4TimeFormatted));
            result.Add(new KeyValuePair<int, string>(5, destination.M5TimeFormatted));
            result.Add(new KeyValuePair<int, string>(6, destination.M6TimeFormatted));
            result.Add(new KeyValuePair<int, string>(7, destination.M7TimeFormatted));
            result.Add(new KeyValuePair<int, string>(8, destination.M8TimeFormatted));
            result.Add(new KeyValuePair<int, string>(9, destination.M9TimeFormatted));
            result.Add(new KeyValuePair<int, string>(10, destination.M10TimeFormatted));
            result.Add(new KeyValuePair<int, string>(11, destination.M11TimeFormatted));
            result.Add(new KeyValuePair<int, string>(12, destination.M12TimeFormatted));
            return result;
        }
        /// <summary>
        /// Same layout as EmpYearSpecTimeValues, but with the raw M1 to M12 counts as values.
        /// </summary>
        public static List<KeyValuePair<int, int>> EmpYearSpecCountValues(EmpYearSpecModel destination)
        {
            var result = new List<KeyValuePair<int, int>>();
            if (destination == null) { return result; }
            result.Add(new KeyValuePair<int, int>(1, destination.M1));
            result.Add(new KeyValuePair<int, int>(2, destination.M2));
            result.Add(new KeyValuePair<int, int>(3, destination.M3));
            result.Add(new KeyValuePair<int, int>(4, destination.M4));
            result.Add(new KeyValuePair<int, int>(5, destination.M5));
            result.Add(new KeyValuePair<int, int>(6, destination.M6));
            result.Add(new KeyValuePair<int, int>(7, destination.M7));
            result.Add(new KeyValuePair<int, int>(8, destination.M8));
            result.Add(new KeyValuePair<int, int>(9, destination.M9));
            result.Add(new KeyValuePair<int, int>(10, destination.M10));
            result.Add(new KeyValuePair<int, int>(11, destination.M11));
            result.Add(new KeyValuePair<int, int>(12, destination.M12));
            return result;
        }

        /// <summary>
        /// Only non-timer titles copy the default, maximum and minimum values. For timer titles,
        /// dest keeps whatever the main map wrote to those three fields.
        /// </summary>
        public static void AfterMonthSpecTitleModelMap(MonthSpecTitleModel src, DtoMonthSpecTitle dest)
        {
            if (!src.IsTimer)
            {
                dest.DefaultValue = src.DefaultValue;
                dest.MaxValue = src.MaxValue;
                dest.MinValue = src.MinValue;
            }
        }

        /// <summary>
        /// A null value list gives an empty list. Otherwise each value becomes an item whose Value
        /// is its Id as text and whose Text is its Value. A null dtoSpecialGroup itself throws
        /// NullReferenceException.
        /// </summary>
        public static List<SelectListItem> GetSelectListItemsFromValues(DtoSpecialGroup dtoSpecialGroup)
        {
            if (dtoSpecialGroup.SpecialGroupValues == null) { return new List<SelectListItem>(); }
            return dtoSpecialGroup.SpecialGroupValues.Select(x => new SelectListItem { Value = x.Id.ToString(), Text = x.Value }).ToList();
        }

        /// <summary>
        /// Serializes each weekday's 24 hourly flags Hour1 to Hour24 as Hours pairs keyed 1 to 24. A null
        /// or empty week gives an empty string, not "[]".
        /// </summary>
        public static string AllowedTimesToJsonFormat(DtoUserAccessGroup dtoUserAccessGroup)
        {
            if (dtoUserAccessGroup.UagWeekTimes == null || dtoUserAccessGroup.UagWeekTimes.Count <= 0) return string.Empty;
            List<AllowedTimesJsonFormatModel> result = new List<AllowedTimesJsonFormatModel>();
            foreach (var item in dtoUserAccessGroup.UagWeekTimes)
            {
                AllowedTimesJsonFormatModel temp = new AllowedTimesJsonFormatModel { Hours = new List<KeyValuePair<int, bool>>(), DayOfWeek = item.DayOfWeek };
                temp.Hours.Add(new KeyValuePair<int, bool>(1, item.Hour1));
                temp.Hours.Add(new KeyValuePair<int, bool>(2, item.Hour2));
                temp.Hours.Add(new KeyValuePair<int, bool>(3, item.Hour3));
                temp.Hours.Add(new KeyValuePair<int, bool>(4, item.Hour4));
                temp.Hours.Add(new KeyValuePair<int, bool>(5, item.Hour5));
                temp.Hours.Add(new KeyValuePair<int, bool>(6, item.Hour6));
                temp.Hours.Add(new KeyValuePair<int, bool>(7, item.Hour7));
                temp.Hours.Add(new KeyValuePair<int, bool>(8, item.Hour8));
                temp.Hours.Add(new KeyValuePair<int, bool>(9, item.Hour9));
                temp.Hours.Add(new KeyValuePair<int, bool>(10, item.Hour10));
                temp.Hours.Add(new KeyValuePair<int, bool>(11, item.Hour11));
                temp.Hours.Add(new KeyValuePair<int, bool>(12, item.Hour12));
                temp.Hours.Add(new KeyValuePair<int, bool>(13, item.Hour13));
                temp.Hours.Add(new KeyValuePair<int, bool>(14, item.Hour14));
                temp.Hours.Add(new KeyValuePair<int, bool>(15, item.Hour15));
                temp.Hours.Add(new KeyValuePair<int, bool>(16, item.Hour16));
                temp.Hours.Add(new KeyValuePair<int, bool>(17, item.Hour17));
                temp.Hours.Add(new KeyValuePair<int, bool>(18, item.Hour18));
                temp.Hours.Add(new KeyValuePair<int, bool>(19, item.Hour19));
                temp.Hours.Add(new KeyValuePair<int, bool>(20, item.Hour20));
                temp.Hours.Add(new KeyValuePair<int, bool>(21, item.Hour21));
                temp.Hours.Add(new KeyValuePair<int, bool>(22, item.Hour22));
                temp.Hours.Add(new KeyValuePair<int, bool>(23, item.Hour23));
                temp.Hours.Add(new KeyValuePair<int, bool>(24, item.Hour24));
                result.Add(temp);
            }
            // Newtonsoft writes each KeyValuePair as an object with Key and Value members, which
            // is the shape AllowedTimesJsonFormatToObject reads back.
            return JsonConvert.SerializeObject(result);
        }
        /// <summary>
        /// This is the reverse of AllowedTimesToJsonFormat: each Hours key k is written to property
        /// "Hour{k}" through reflection. Blank JSON gives null rather than an empty list.
        /// </summary>
        public static List<DtoUagWeekTime> AllowedTimesJsonFormatToObject(UserAccessGroupModel userAccessGroupModel)
        {
            if (string.IsNullOrWhiteSpace(userAccessGroupModel.AllowedTimesInJsonFormat)) return null;
            var result = new List<DtoUagWeekTime>();
            List<AllowedTimesJsonFormatModel> tempRes = JsonConvert.DeserializeObject<List<AllowedTimesJsonFormatModel>>(userAccessGroupModel.AllowedTimesInJsonFormat);
            Type dtoUagWeekTimeType = typeof(DtoUagWeekTime);
            foreach (var item in tempRes)
            {
                // Each key picks its property by name, so the order of the pairs doesn't matter
                // and a repeated key leaves its last value. Hours that the JSON omits keep their
                // default on the new DTO.
                DtoUagWeekTime tempDto = new DtoUagWeekTime { DayOfWeek = item.DayOfWeek };
                foreach (var hour in item.Hours)
                {
                    // The key must match an existing Hour property. Keys outside 1 to 24 would make
                    // GetProperty return null.
                    var prop = dtoUagWeekTimeType.GetProperty($"Hour{hour.Key}");
                    prop.SetValue(tempDto, hour.Value);
                }
                result.Add(tempDto);
            }
            return result;
        }
        #region دنباله حضور
        /// <summary>
        /// Cached Type for the sample model. Inside this class, the name SampleModel in an
        /// expression binds to this property, while parameter types and typeof still name the model
        /// class. SampleModel.GetProperty below is therefore Type.GetProperty.
        /// </summary>
        static Type fSampleModel;
        static Type SampleModel => fSampleModel ?? (fSampleModel = typeof(SampleModel));
        /// <summary>
        /// Copies up to 20 shift codes into Sh1 to Sh20, with a display text in each matching
        /// Sh{i}String. Friday, OfficialHoliday, KarkardHoliday and WeeklyHoliday share one
        /// abbreviation. ShiftHoliday and SpecialHoliday get their own texts, and any other code is
        /// shown as its number in current-culture digits.
        /// </summary>
        public static void AssignSampleModelShiftsProperties(DtoSampleStandardFormat dtoSampleStandardFormat, SampleModel sampleModel)
        {
            for (int i = 1; i <= 20; i++)
            {
                // Slots past the end of Shifts are skipped and keep their current values: with 5
                // shifts, Sh1 to Sh5 are written and Sh6 to Sh20 are left alone. Entries past the
                // twentieth are never read, and a null Shifts throws.
                if (dtoSampleStandardFormat.Shifts.Count < i) { continue; }
                PropertyInfo inProperty = SampleModel.GetProperty($"Sh{i}");
                PropertyInfo outProperty = SampleModel.GetProperty($"Sh{i}String");
                short shiftValue = dtoSampleStandardFormat.Shifts[i - 1];
                string displayedValue;
                switch ((HolidayStatusProgramEnumeration)shiftValue)
                {
                    case HolidayStatusProgramEnumeration.Friday:
                    case HolidayStatusProgramEnumeration.OfficialHoliday:
                    case HolidayStatusProgramEnumeration.KarkardHoliday:
                    case HolidayStatusProgramEnumeration.WeeklyHoliday:
                        displayedValue = Resources.HolidayAbbreviation2;
                        break;
                    case HolidayStatusProgramEnumeration.ShiftHoliday:
                        displayedValue = Resources.ShiftHoliday;
                        break;
                    case HolidayStatusProgramEnumeration.SpecialHoliday:
                        displayedValue = Resources.SpecialHoliday;
                        break;
                    default:
                        displayedValue = shiftValue.ToCurrentCultureNumber();
                        break;
                }
                // The raw code and its text are written in the same step, so each Sh{i} and
                // Sh{i}String pair set here comes from the same shift.
                inProperty.SetValue(sampleModel, shiftValue);
                outProperty.SetValue(sampleModel, displayedValue);
            }
        }
        /// <summary>
        /// Rebuilds Shifts from Sh1 to Sh20 in slot order, keeping only values above zero. Each
        /// value is read as text and passed through ToEnglishNumber before short.TryParse.
        /// </summary>
        public static void AssignSampleStandardFormatShiftsList(SampleModel sampleModel, DtoSampleStandardFormat dtoSampleStandardFormat)
        {
            List<short> shiftsAsList = new List<short>();
            for (int i = 1; i <= 20; i = i + 1)
            {
                PropertyInfo inProperty = SampleModel.GetProperty($"Sh{i}");
                short inShitValue;
                // A null property gives null text, so TryParse fails and the out value is 0.
                // Failed parses, zeros and negatives are all dropped, and later values close the
                // gap: Sh1 = 4, Sh2 = 0, Sh3 = 7 gives the list 4, 7.
                bool tryParse = short.TryParse(inProperty.GetValue(sampleModel, null)?.ToString().ToEnglishNumber(), out inShitValue);
                if (inShitValue > 0)
                    shiftsAsList.Add(inShitValue);
            }
            dtoSampleStandardFormat.Shifts = shiftsAsList;
        }
        #endregion
        #region گروه دستگاه
        /// <summary>
        /// A missing Group gives an empty title instead of a null dereference.
        /// </summary>
        public static string GetGroupTitle(DtoEmpGrp dtoEmpGrp)
        {
            if (dtoEmpGrp.Group == null) { return string.Empty; }
            return dtoEmpGrp.Group.Title;
        }
        #endregion
        #region نوع کارکرد
        /// <summary>
        /// Picks one of three auto-increase times by CardexAutoIncType: 2 takes the yearly value, 1
        /// the monthly and 0 the daily. Any other type gives 0.
        /// </summary>
        public static int GetEmpTypeAutoIncTime(EmpTypeViewModel src)
        {
            switch (src.CardexAutoIncType)
            {
                case 2: return src.AutoIncPerYearTime;
                case 1: return src.AutoIncPerMonthTime;
                case 0: return src.AutoIncPerDayTime;
                default: return 0;
            }
        }
        #endregion
        #region  عنوان وضعیت گروه
        /// <summary>
        /// Maps three day statuses to resource titles; every other status gives an empty string.
        /// </summary>
        public static string GetDayStatusTitle(DtoCalendarStandardFormat dtoCalendarStandardFormat)
        {
            string result = "";
            switch (dtoCalendarStandardFormat.DayStatus)
            {
                case DayStatusCalenEnumeration.Tatil: result = Resources.OfficialHoliday; break;
                case DayStatusCalenEnumeration.WeekHoliday: result = Resources.HolidayAbbreviation2; break;
                case DayStatusCalenEnumeration.Khas: result = Resources.SpecialHoliday; break;
            }
            return result;
        }
        /// <summary>
        /// Short form of GetDayStatusTitle: Tatil and WeekHoliday share one abbreviation and Khas
        /// has its own. Other statuses give an empty string.
        /// </summary>
        public static string GetDayStatusShortTitle(DtoCalendarStandardFormat dtoCalendarStandardFormat)
        {
            string result = "";
            switch (dtoCalendarStandardFormat.DayStatus)
            {
                case DayStatusCalenEnumeration.Tatil: result = Resources.HolidayAbbreviation2; break;
                case DayStatusCalenEnumeration.WeekHoliday: result = Resources.HolidayAbbreviation2; break;
                case DayStatusCalenEnumeration.Khas: result = Resources.SpecialHolidayAbbreviation; break;
            }
            return result;
        }
        #endregion
        #region برنامه خودکار

        /// <summary>
        /// Cached Type for the group cycle model. As with SampleModel, the name in an expression
        /// binds to this property rather than to the class.
        /// </summary>
        static Type fGroupCycleProgramModel;
        static Type GroupCycleProgramModel => fGroupCycleProgramModel ?? (fGroupCycleProgramModel = typeof(GroupCycleProgramModel));
        /// <summary>
        /// Sets the starting Persian weekday, then fills Sh1 to Sh20 as for the sample model. When
        /// source has no start date, destination gets today's Persian date as both number and text,
        /// and today's weekday.
        /// </summary>
        public static void AssignGroupCycleProgramModelShiftsProperties(DtoGroupCycleProgram source, GroupCycleProgramModel destination)
        {
            //محاسبه روز هفته
            if (source.P_SDate.HasValue)
            {
                // PersianDayOfWeek is cast to int, so the stored number is the enum member's
                // numeric value.
                destination.BeginPersianDayOfWeek = (int)PersianDateTime.Parse(source.P_SDate.Value).PersianDayOfWeek;
            }
            else
            {
                var persianDateNow = PersianDateTime.Now;
                destination.P_SDate = persianDateNow.ToShortDateInt();
                destination.StartDateFormatted = persianDateNow.ToShortDateString();
                destination.BeginPersianDayOfWeek = (int)persianDateNow.PersianDayOfWeek;
            }

            for (int i = 1; i <= 20; i = i + 1)
            {
                // Same rule as for the sample model: slots past Shifts.Count keep their values,
                // and entries past the twentieth are ignored.
                if (source.Shifts.Count < i) { continue; }
                PropertyInfo inProperty = GroupCycleProgramModel.GetProperty($"Sh{i}");
                PropertyInfo outProperty = GroupCycleProgramModel.GetProperty($"Sh{i}String");
                short shiftValue = source.Shifts[i - 1];
                string displayedValue;
                // This holiday mapping differs from the sample model's. OfficialHoliday shows the
                // ShiftHoliday text, while SpecialHoliday and KarkardHoliday fall to the default
                // and are shown as numbers.
                switch ((HolidayStatusProgramEnumeration)shiftValue)
                {
                    case HolidayStatusProgramEnumeration.Friday:
                    case HolidayStatusProgramEnumeration.WeeklyHoliday:
                        displayedValue = Resources.HolidayAbbreviation2;
                        break;
                    case HolidayStatusProgramEnumeration.ShiftHoliday:
                    case HolidayStatusProgramEnumeration.OfficialHoliday:
                        displayedValue = Resources.ShiftHoliday;
                        break;
                    default:
                        displayedValue = shiftValue.ToCurrentCultureNumber();
                        break;
                }
                inProperty.SetValue(destination, shiftValue);
                outProperty.SetValue(destination, displayedValue);
            }
        }
        /// <summary>
        /// Same rebuild as AssignSampleStandardFormatShiftsList: only positive values that parse
        /// are kept, in slot order, so gaps close up.
        /// </summary>
        public static void AssignGroupCycleProgramShiftsList(GroupCycleProgramModel source, DtoGroupCycleProgram destination)
        {
            List<short> shiftsAsList = new List<short>();
            for (int i = 1; i <= 20; i = i + 1)
            {
                PropertyInfo inProperty = GroupCycleProgramModel.GetProperty($"Sh{i}");
                short inShitValue;
                bool tryParse = short.TryParse(inProperty.GetValue(source, null)?.ToString().ToEnglishNumber(), out inShitValue);
                if (inShitValue > 0)
                    shiftsAsList.Add(inShitValue);
            }
            destination.Shifts = shiftsAsList;
        }
        #endregion
        #region تعریف گروه
        /// <summary>
        /// Turns the stored code into a percentage for display. Negative gives 0. Values from 0 to
        /// 2 become code 2, which is 10. Code 3 is 15, 4 is 22.5 and 5 is 30. For any other value,
        /// dest.Peldavia_Prsnt is left as mapped and PeldaviaPrsnt is treated as 0.
        /// </summary>
        public static void GroupDtoToModelAftrerMap(DtoGroup src, GroupModel dest)
        {
            PeldaviaPrsntEnumeration peldaviaPrsnt = PeldaviaPrsntEnumeration.Peldavia0;
            // The checks run in order, so each source code matches at most once. For example, -1
            // gives code 0 and 0 percent, 1 gives code 2 and 10 percent, and 7 matches nothing and
            // keeps its mapped code with 0 percent.
            if (src.Peldavia_Prsnt is < 0)
            {
                peldaviaPrsnt = PeldaviaPrsntEnumeration.Peldavia0;
                dest.Peldavia_Prsnt = 0;
            }
            else if (src.Peldavia_Prsnt is <= 2 && src.Peldavia_Prsnt is >= 0)
            {
                peldaviaPrsnt = PeldaviaPrsntEnumeration.Peldavia10;
                dest.Peldavia_Prsnt = 2;
            }
            else if (src.Peldavia_Prsnt is 3)
            {
                peldaviaPrsnt = PeldaviaPrsntEnumeration.Peldavia15;
                dest.Peldavia_Prsnt = 3;
            }
            else if (src.Peldavia_Prsnt is 4)
            {
                peldaviaPrsnt = PeldaviaPrsntEnumeration.Peldavia22_5;
                dest.Peldavia_Prsnt = 4;
            }
            else if (src.Peldavia_Prsnt is 5)
            {
                peldaviaPrsnt = PeldaviaPrsntEnumeration.Peldavia30;
                dest.Peldavia_Prsnt = 5;
            }
            // For Peldavia30, that is code 5, PeldaviaPrsnt is set to 30.
            switch (peldaviaPrsnt)
            {
                case PeldaviaPrsntEnumeration.Peldavia0:
                case PeldaviaPrsntEnumeration.Virtual: //آگر نبط حضور گروه در کد مجازی باشد
                    dest.PeldaviaPrsnt = 0;
                    break;
                case PeldaviaPrsntEnumeration.Peldavia10:
                    dest.PeldaviaPrsnt = 10;
                    break;
                case PeldaviaPrsntEnumeration.Peldavia15:
                    dest.PeldaviaPrsnt = 15;
                    break;
                case PeldaviaPrsntEnumeration.Peldavia22_5:
                    dest.PeldaviaPrsnt = 22.5;
                    break;
                case PeldaviaPrsntEnumeration.Peldavia30:
                    dest.PeldaviaPrsnt = 30;
                    break;
            }
        }
        /// <summary>
        /// Casts the model code to the enum and writes the stored code back. Any value outside the
        /// listed cases leaves dest.Peldavia_Prsnt as the main map set it.
        /// </summary>
        public static void GroupModelToDtoAftrerMap(GroupModel src, DtoGroup dest)
        {
            // A value survives a round trip through GroupDtoToModelAftrerMap unchanged only where
            // the enum member's numeric value equals the code the forward map wrote to the model.
            var peldaviaPrsnt = (PeldaviaPrsntEnumeration)src.Peldavia_Prsnt;
            switch (peldaviaPrsnt)
            {
                case PeldaviaPrsntEnumeration.Peldavia0:
                    dest.Peldavia_Prsnt = 0;
                    break;
                case PeldaviaPrsntEnumeration.Peldavia10:
                    dest.Peldavia_Prsnt = 2;
                    break;
                case PeldaviaPrsntEnumeration.Peldavia15:
                    dest.Peldavia_Prsnt = 3;
                    break;
                case PeldaviaPrsntEnumeration.Peldavia22_5:
                    dest.Peldavia_Prsnt = 4;
                    break;
                case PeldaviaPrsntEnumeration.Peldavia30:
                    dest.Peldavia_Prsnt = 5;
                    break;
            }
        }
        #endregion
        #region دستگاه ها
        /// <summary>
        /// Runs before the map and writes into src: each null count becomes 0. The model therefore
        /// receives 0 instead of null, and the caller's DTO is changed as well.
        /// </summary>
        public static void DtoDeviceStatisticsToModelBeforeMap(DtoDeviceStatistics src, DeviceStatisticsModel dest)
        {
            src.CountOfFaces = src.CountOfFaces.HasValue == false ? 0 : src.CountOfFaces.Value;
            src.CountOfFingers = src.CountOfFingers.HasValue == false ? 0 : src.CountOfFingers.Value;
            src.CountOfUnreadAttendance = src.CountOfUnreadAttendance.HasValue == false ? 0 : src.CountOfUnreadAttendance.Value;
            src.CountOfUsers = src.CountOfUsers.HasValue == false ? 0 : src.CountOfUsers.Value;
        }
        #endregion
        #region کارکنان
        /// <summary>
        /// Same code selection as the group version, written as a nested check, but the percentage
        /// is stored as text. The literal "22.5" doesn't depend on the current culture's decimal
        /// separator. Codes above 5 keep their mapped dest.Peldavia_Prsnt and get "0".
        /// </summary>
        public static void EmployeeDtoToModelAftrerMap(DtoEmployee src, EmployeeModel dest)
        {
            PeldaviaPrsntEnumeration peldaviaPrsnt = PeldaviaPrsntEnumeration.Peldavia0;
            if (src.Peldavia_Prsnt is <= 2)
            {
                if (src.Peldavia_Prsnt is < 0)
                {
                    peldaviaPrsnt = PeldaviaPrsntEnumeration.Peldavia0;
                    dest.Peldavia_Prsnt = 0;
                }
                else
                {
                    peldaviaPrsnt = PeldaviaPrsntEnumeration.Peldavia10;
                    dest.Peldavia_Prsnt = 2;
                }
            }
            else if (src.Peldavia_Prsnt is 3)
            {
                peldaviaPrsnt = PeldaviaPrsntEnumeration.Peldavia15;
                dest.Peldavia_Prsnt = 3;
            }
            else if (src.Peldavia_Prsnt is 4)
            {
                peldaviaPrsnt = PeldaviaPrsntEnumeration.Peldavia22_5;
                dest.Peldavia_Prsnt = 4;
            }
            else if (src.Peldavia_Prsnt is 5)
            {
                peldaviaPrsnt = PeldaviaPrsntEnumeration.Peldavia30;
                dest.Peldavia_Prsnt = 5;
            }
            switch (peldaviaPrsnt)
            {
                case PeldaviaPrsntEnumeration.Peldavia0:
                case PeldaviaPrsntEnumeration.Virtual: //آگر نبط حضور گروه در کد مجازی باشد
                    dest.PeldaviaPrsnt = "0";
                    break;
                case PeldaviaPrsntEnumeration.Peldavia10:
                    dest.PeldaviaPrsnt = "10";
                    break;
                case PeldaviaPrsntEnumeration.Peldavia15:
                    dest.PeldaviaPrsnt = "15";
                    break;
                case PeldaviaPrsntEnumeration.Peldavia22_5:
                    dest.PeldaviaPrsnt = "22.5";
                    break;
                case PeldaviaPrsntEnumeration.Peldavia30:
                    dest.PeldaviaPrsnt = "30";
                    break;
            }

        }
        /// <summary>
        /// Same code selection as GroupDtoToModelAftrerMap, applied to the view-log types, with the
        /// percentage stored as text as in the DtoEmployee overload.
        /// </summary>
        public static void EmployeeDtoToModelAftrerMap(DtoViewLogEmployee src, ViewLogEmployeeModel dest)
        {
            PeldaviaPrsntEnumeration peldaviaPrsnt = PeldaviaPrsntEnumeration.Peldavia0;
            if (src.Peldavia_Prsnt is < 0)
            {
                peldaviaPrsnt = PeldaviaPrsntEnumeration.Peldavia0;
                dest.Peldavia_Prsnt = 0;
            }
            else if (src.Peldavia_Prsnt is <= 2 && src.Peldavia_Prsnt is >= 0)
            {
                peldaviaPrsnt = PeldaviaPrsntEnumeration.Peldavia10;
                dest.Peldavia_Prsnt = 2;
            }
            else if (src.Peldavia_Prsnt is 3)
            {
                peldaviaPrsnt = PeldaviaPrsntEnumeration.Peldavia15;
                dest.Peldavia_Prsnt = 3;
            }
            else if (src.Peldavia_Prsnt is 4)
            {
                peldaviaPrsnt = PeldaviaPrsntEnumeration.Peldavia22_5;
                dest.Peldavia_Prsnt = 4;
            }
            else if (src.Peldavia_Prsnt is 5)
            {
                peldaviaPrsnt = PeldaviaPrsntEnumeration.Peldavia30;
                dest.Peldavia_Prsnt = 5;
            }
            switch (peldaviaPrsnt)
            {
                case PeldaviaPrsntEnumeration.Peldavia0:
                case PeldaviaPrsntEnumeration.Virtual: //آگر نبط حضور گروه در کد مجازی باشد
                    dest.PeldaviaPrsnt = "0";
                    break;
                case PeldaviaPrsntEnumeration.Peldavia10:
                    dest.PeldaviaPrsnt = "10";
                    break;
                case PeldaviaPrsntEnumeration.Peldavia15:
                    dest.PeldaviaPrsnt = "15";
                    break;
                case PeldaviaPrsntEnumeration.Peldavia22_5:
                    dest.PeldaviaPrsnt = "22.5";
                    break;
                case PeldaviaPrsntEnumeration.Peldavia30:
                    dest.PeldaviaPrsnt = "30";
                    break;
            }

        }
        /// <summary>
        /// Parses all four formatted duration fields first, then picks two of them by employee
        /// type. A text that doesn't parse gives 0.
        /// </summary>
        public static void EmployeeModelToDtoAftrerMap(EmployeeModel src, DtoEmployee dest)
        {
            int? sabetKarkardInMinutes = src.SabetKarkardTimeFormatted.ConvertTimeDurationStringToInt();
            int? sabetEzInMinutes = src.SabetEzTimeFormatted.ConvertTimeDurationStringToInt();
            int? kasrEsthInMinutesForHourly = src.KasrEsthTimeFormattedForHourly.ConvertTimeDurationStringToInt();
            int? kasrEsthInMinutes = src.KasrEsthTimeFormatted.ConvertTimeDurationStringToInt();
            switch (src.Emp_Type)
            {
                // For the hourly type, Sabet_Ez comes from SabetKarkardTimeFormatted and Kasr_Esth
                // from KasrEsthTimeFormattedForHourly. Every other type uses SabetEzTimeFormatted
                // and KasrEsthTimeFormatted.
                case (int)Dalnoro.SharedConcepts.EmployeeTypeEnum.HourlyManPower:  // ساعتی
                    dest.Sabet_Ez = sabetKarkardInMinutes.HasValue ? sabetKarkardInMinutes.Value : 0;
                    dest.Kasr_Esth = kasrEsthInMinutesForHourly.HasValue ? kasrEsthInMinutesForHourly.Value : 0;
                    break;
                default:
                    dest.Sabet_Ez = sabetEzInMinutes.HasValue ? sabetEzInMinutes.Value : 0;
                    dest.Kasr_Esth = kasrEsthInMinutes.HasValue ? kasrEsthInMinutes.Value : 0;
                    break;
            }
            // Same reverse code mapping as GroupModelToDtoAftrerMap: values outside the listed
            // members leave dest.Peldavia_Prsnt as mapped.
            var peldaviaPrsnt = (PeldaviaPrsntEnumeration)src.Peldavia_Prsnt;
            switch (peldaviaPrsnt)
            {
                case PeldaviaPrsntEnumeration.Peldavia0:
                    dest.Peldavia_Prsnt = 0;
                    break;
                case PeldaviaPrsntEnumeration.Peldavia10:
                    dest.Peldavia_Prsnt = 2;
                    break;
                case PeldaviaPrsntEnumeration.Peldavia15:
                    dest.Peldavia_Prsnt = 3;
                    break;
                case PeldaviaPrsntEnumeration.Peldavia22_5:
                    dest.Peldavia_Prsnt = 4;
                    break;
                case PeldaviaPrsntEnumeration.Peldavia30:
                    dest.Peldavia_Prsnt = 5;
                    break;
            }

        }
        #endregion
        #region کارکرد ها
        /// <summary>
        /// Sets per-card title and active properties on any model by property name, using only the
        /// active cards in the shared CachedParams.AllBranchCards. A card named Kasr_Abs, with its
        /// underscores removed, targets KasrAbsTitle and IsKasrAbsActive. Properties the model
        /// lacks are skipped, and cards that aren't active leave their properties untouched.
        /// </summary>
        static void SetKarkardAndHandworkModelSelectListItemProperty<TBranchCardGetSetter>(TBranchCardGetSetter destination) where TBranchCardGetSetter : class
        {
            Type cardType = typeof(TBranchCardGetSetter);
            var dtoCards = CachedParams.AllBranchCards.Where(x => x.Sys_Active == true);
            foreach (var item in dtoCards)
            {
                DtoCard card = item.Card;
                string branchCardSubTitle = item.Sub_Title;
                string cardName = card.KarkerdName.Replace("_", ""); //برای اصلاح این مشکل که کارکرد به آندر لاین داشته باشدف دیتابیس به یکدست سازی برسد
                string cardTitlePropName = $"{cardName}Title";
                PropertyInfo titleProp = cardType.GetProperty(cardTitlePropName);
                if (titleProp != null) titleProp.SetValue(destination, branchCardSubTitle);
                string isCardActivePropName = $"Is{cardName}Active";
                PropertyInfo isEnablePropertyName = cardType.GetProperty(isCardActivePropName);
                // The value written is the card's Sys_Active, which the filter above has already
                // required to be true.
                if (isEnablePropertyName != null) isEnablePropertyName.SetValue(destination, item.Sys_Active);
            }
            // Runs after every card has been processed, so it sees the titles just set.
            ConvertAllNullStringToEmpty(destination);
        }
        /// <summary>
        /// The source is not read; only the card titles and active flags on dest are set.
        /// </summary>
        public static void SetKarkardModelCardTitle(DtoKarkerd src, KarkardModel dest) { SetKarkardAndHandworkModelSelectListItemProperty(dest); }
        #region دستی
        /// <summary>
        /// Sets the card titles first, then caps four values. Kasr_Abs and Kasr_Bim above 1320
        /// become 1320 with the text 07:20, and Kasr_Bh and Kasr_Esth above 1440 become 1440 with
        /// the text 08:00.
        /// </summary>
        public static void HandworkModelAfterMap(DtoHandwork src, HandworkModel dest)
        {
            SetKarkardAndHandworkModelSelectListItemProperty(dest);
            // The tests read src but write dest, so a value at or below its cap keeps what the
            // main map wrote: 1320 stays as mapped, while 1321 is replaced.
            if (src.Kasr_Abs > 1320)
            {
                dest.Kasr_Abs = 1320;
                dest.KasrAbsTimeFormatted = "07:20";
            }
            if (src.Kasr_Bim > 1320)
            {
                dest.Kasr_Bim = 1320;
                dest.KasrBimTimeFormatted = "07:20";
            }
            if (src.Kasr_Bh > 1440)
            {
                dest.Kasr_Bh = 1440;
                dest.KasrBhTimeFormatted = "08:00";
            }
            if (src.Kasr_Esth > 1440)
            {
                dest.Kasr_Esth = 1440;
                dest.KasrEsthTimeFormatted = "08:00";
            }
        }
        #endregion
        #endregion
    }
}
