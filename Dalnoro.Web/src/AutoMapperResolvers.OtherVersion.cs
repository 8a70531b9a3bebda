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
    // The day-equivalent texts of another version: they read a four-part GetEquivalentInDays(ForTimeDuration)
    // and a one-argument GetEquivalentInHourMinute (no day length) that 014 does not have (its forms take the
    // day length and give three parts). Nothing in the site calls them; this piece stays out of the build.
    public static partial class AutoMapperResolvers
    {
        static MethodInfo fGetEquivalentInDaysMethodInfo { get; set; }
        public static MethodInfo GetEquivalentInDaysMethodInfo
        {
            get
            {
                if (fGetEquivalentInDaysMethodInfo != null) { return fGetEquivalentInDaysMethodInfo; }
                else
                {
                    // GetMethod by name alone would fail with an ambiguity error if an overload of
                    // this method were added.
                    fGetEquivalentInDaysMethodInfo = classType.GetMethod(nameof(ConvertTimeDurationToDayHourMinuteEquivalentString), BindingFlags.Public | BindingFlags.Static);
                    return fGetEquivalentInDaysMethodInfo;
                }
            }
        }
        /// <summary>
        /// Returns an empty string when the first three parts of the day breakdown are all zero or
        /// less. The ", HH:MM" suffix is added only when part 3 is positive.
        /// </summary>
        public static string ConvertTimeDurationToDayHourMinuteEquivalentString(int timeDuration)
        {
            var result = timeDuration.GetEquivalentInDaysForTimeDuration();
            // This empty check ignores part 3, so a duration whose only non-zero part is part 3
            // still returns empty.
            if (result[0] <= 0 && result[1] <= 0 && result[2] <= 0) { return string.Empty; }
            if (result[3] > 0)
            { return string.Format("{0} {1} {2}, {3:00}:{4:00}", Resources.Equivalent, result[0], Resources.Day, result[2], result[3]).ToCurrentCultureNumber(); }

            return string.Format("{0} {1} {2}", Resources.Equivalent, result[0], Resources.Day).ToCurrentCultureNumber();
        }

        static MethodInfo fGetNullableEquivalentInDaysMethodInfo { get; set; }
        public static MethodInfo GetNullableEquivalentInDaysMethodInfo
        {
            get
            {
                if (fGetNullableEquivalentInDaysMethodInfo != null) { return fGetNullableEquivalentInDaysMethodInfo; }
                else
                {
                    fGetNullableEquivalentInDaysMethodInfo = classType.GetMethod(nameof(ConvertNullableTimeDurationToDayHourMinuteEquivalentString), BindingFlags.Static | BindingFlags.Public);
                    return fGetNullableEquivalentInDaysMethodInfo;
                }
            }
        }
        /// <summary>
        /// Same output as the non-nullable version; a null input gives an empty string.
        /// </summary>
        public static string ConvertNullableTimeDurationToDayHourMinuteEquivalentString(int? timeDuration)
        {
            if (timeDuration.HasValue == false) { return string.Empty; }
            var result = timeDuration.Value.GetEquivalentInDaysForTimeDuration();
            if (result[0] <= 0 && result[1] <= 0 && result[2] <= 0) { return string.Empty; }
            if (result[3] > 0)
            { return string.Format("{0} {1} {2}, {3:00}:{4:00}", Resources.Equivalent, result[0], Resources.Day, result[2], result[3]).ToCurrentCultureNumber(); }

            return string.Format("{0} {1} {2}", Resources.Equivalent, result[0], Resources.Day).ToCurrentCultureNumber();
        }

        static MethodInfo fGetEquivalentInHourMinuteMethodInfo { get; set; }
        public static MethodInfo GetEquivalentInHourMinuteMethodInfo
        {
            get
            {
                if (fGetEquivalentInHourMinuteMethodInfo != null) { return fGetEquivalentInHourMinuteMethodInfo; }
                else
                {
                    fGetEquivalentInHourMinuteMethodInfo = classType.GetMethod(nameof(ConvertDayCountToHourMinuteEquivalentString), BindingFlags.Public | BindingFlags.Static);
                    return fGetEquivalentInHourMinuteMethodInfo;
                }
            }
        }
        /// <summary>
        /// Returns empty whenever part 1 of the breakdown is zero or less, even if part 0 is
        /// positive.
        /// </summary>
        public static string ConvertDayCountToHourMinuteEquivalentString(int dayCount)
        {
            var result = dayCount.GetEquivalentInHourMinute();
            if (result[1] <= 0) { return string.Empty; }
            return string.Format("{0} {1:00}:{2:00}", Resources.Equivalent, result[0], result[1]).ToCurrentCultureNumber();
        }

        static MethodInfo fGetNullableEquivalentInHourMinuteMethodInfo { get; set; }
        public static MethodInfo GetNullableEquivalentInHourMinuteMethodInfo
        {
            get
            {
                if (fGetNullableEquivalentInHourMinuteMethodInfo != null) { return fGetNullableEquivalentInHourMinuteMethodInfo; }
                else
                {
                    fGetNullableEquivalentInHourMinuteMethodInfo = classType.GetMethod(nameof(ConvertNullableDayCountToHourMinuteEquivalentString), BindingFlags.Public | BindingFlags.Static);
                    return fGetNullableEquivalentInHourMinuteMethodInfo;
                }
            }
        }
        /// <summary>
        /// Same as the non-nullable version; null gives an empty string.
        /// </summary>
        public static string ConvertNullableDayCountToHourMinuteEquivalentString(int? dayCount)
        {
            if (dayCount.HasValue == false) { return string.Empty; }
            var result = dayCount.Value.GetEquivalentInHourMinute();
            if (result[1] <= 0) { return string.Empty; }
            return string.Format("{0} {1:00}:{2:00}", Resources.Equivalent, result[0], result[1]).ToCurrentCultureNumber();
        }

    }
}