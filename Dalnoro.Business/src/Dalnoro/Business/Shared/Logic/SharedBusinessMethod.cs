/*
 * Holds static business helpers: stripping a domain prefix from a username, validating a
 * SharedParameters object, checking a list against an allowed list, and two lookups over an
 * employee's per-day work data at one Persian date-time. Each public GetHozour and
 * GetWorkInfoAtDateTime overload takes one source work-data type. It converts that type through a
 * private extension method into a common shape, HozourWorkData or EmployeeWorkDataAtDateTime, and
 * passes it to a single private routine, so each lookup's rules exist once. The Hozour routine
 * walks days in the order built from SortedDayKeys and expects each day's entries in FileDate
 * order. No state is kept between calls, except that the SelfDataOrganizerShift conversion writes
 * its tolerance-widened minutes back into the shift object it receives.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.Common;
using Dalnoro.Business.Shared.Dto;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using MD.PersianDateTime;
using Dalnoro.Framework.BusinessBase.Self.Dto;
using Dalnoro.Business.Self.Dto;
using Dalnoro.ServiceShared;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;

namespace Dalnoro.Business.Shared.Logic
{
    public static class SharedBusinessMethod
    {
        public static string GetUsernameWithoutDomain(string username)
        {
            // Input the helper treats as null or empty is returned unchanged, so Substring never
            // runs on it.
            if (StringsHelper.IsStringNullOrEmpty(username))
            {
                return username;
            }
            return username.Substring(username.IndexOf(@"\", StringComparison.OrdinalIgnoreCase) + 1);
        }

        /// <summary>
        /// Throws BusinessExceptionObject at the first failed check, in this order: a null object,
        /// then (if validateUser) a missing Username or UserIid, then (if validateApplication) a
        /// missing ApplicationId. With both flags false, only the null check runs.
        /// </summary>
        public static void ValidateSharedParameter(SharedParameters sharedParameter, bool validateApplication, bool validateUser)
        {
            if (sharedParameter == null)
            {
                throw new BusinessExceptionObject(OperationResultStatus.SharedParameterIsInvalid);
            }
            if (validateUser)
            {
                // Both Username and UserIid must be present; a missing one of either raises the
                // same status.
                if (StringsHelper.IsStringNullOrEmpty(sharedParameter.Username) || !sharedParameter.UserIid.HasValue)
                {
                    throw new BusinessExceptionObject(OperationResultStatus.ThereIsNoUsernameOrUserIIDInSharedPArameter);
                }
            }
            // Runs after the user check, so an object that lacks both user data and ApplicationId
            // reports the user status.
            if (validateApplication)
            {
                if (sharedParameter.ApplicationId == null)
                {
                    throw new BusinessExceptionObject(OperationResultStatus.ThereIsNoApplicationIdInSharedParameter);
                }
            }
        }

        /// <summary>
        /// Throws exceptionToThrow when sourceList holds an item that is not in validList, and
        /// names the offending items in the message. Otherwise it returns. Items are compared with
        /// the default equality of T.
        /// </summary>
        public static void CheckValidityOfCurrentListWithValidList<T>(IEnumerable<T> sourceList, IEnumerable<T> validList, OperationResultStatus exceptionToThrow)
        {
            List<T> notValidList = null;
            // A null sourceList bypasses the comparison and reaches only the final emptiness
            // check.
            if (sourceList != null)
            {
                if (validList != null)
                {
                    // Duplicates are removed on both sides, so the counts below compare distinct
                    // values.
                    List<T> uniquelSourceList = sourceList.Distinct().ToList();
                    List<T> uniquelValidList = validList.Distinct().ToList();
                    // Every distinct source item is valid exactly when its overlap with the valid
                    // set is as large as the source set. Example: source [1,2,2,5] and valid
                    // [1,2,3] give distinct source [1,2,5] and overlap [1,2]. Since 2 is not 3, 5
                    // is reported. An empty but non-null sourceList gives 0 == 0 and returns.
                    if (uniquelValidList.Intersect(uniquelSourceList).Count() == uniquelSourceList.Count)
                    {
                        return;
                    }
                    // Only distinct invalid items are listed, in their first-seen order from
                    // sourceList.
                    notValidList = uniquelSourceList.Where(p => uniquelValidList.Contains(p) == false).ToList();
                    // The message is the status name, " = ", then the invalid items joined by
                    // commas; for the example above it ends in "= 5".
                    throw new BusinessExceptionObject(exceptionToThrow, string.Format("{0} = {1}", exceptionToThrow, string.Join(",", notValidList)));
                }
            }
            // Reached only when one of the lists is null. With validList null, a non-empty
            // sourceList is rejected as a whole, and the message lists every item, duplicates
            // included.
            if (sourceList.IsCollectionNotNullOrEmpty())
            {
                throw new BusinessExceptionObject(exceptionToThrow, string.Format("{0} = {1}", exceptionToThrow, string.Join(",", sourceList)));
            }

        }

        #region Hozour
        /// <summary>
        /// Each public GetHozour overload converts its own work-data type with the matching
        /// ConvertToHozourWorkData and delegates to the private routine, so all of them share one
        /// rule set.
        /// </summary>
        public static Dto.HozourDataResult GetHozour(NewCalculationEmployeeWorkData employeeWorkData, PersianDateTime datePersian)
        {
            return GetHozour(employeeWorkData.ConvertToHozourWorkData(), datePersian);
        }
        public static Dto.HozourDataResult GetHozour(NewCalculationHourlyEmployeeWorkData employeeWorkData, PersianDateTime datePersian)
        {
            return GetHozour(employeeWorkData.ConvertToHozourWorkData(), datePersian);
        }
        public static Dto.HozourDataResult GetHozour(CalculationEmployeeWorkData employeeWorkData, PersianDateTime datePersian)
        {
            return GetHozour(employeeWorkData.ConvertToHozourWorkData(), datePersian);
        }
        public static Dto.HozourDataResult GetHozour(CalculationHourlyEmployeeWorkData employeeWorkData, PersianDateTime datePersian)
        {
            return GetHozour(employeeWorkData.ConvertToHozourWorkData(), datePersian);
        }
        /// <summary>
        /// The SelfDataOrganizer converters leave PersonnelCode unset, so results from this
        /// overload and the next carry only PersonnelIid.
        /// </summary>
        public static Dto.HozourDataResult GetHozour(SelfDataOrganizerEmployeeWorkData employeeWorkData, PersianDateTime datePersian)
        {
            return GetHozour(employeeWorkData.ConvertToHozourWorkData(), datePersian);
        }
        public static Dto.HozourDataResult GetHozour(SelfDataOrganizerHourlyEmployeeWorkData employeeWorkData, PersianDateTime datePersian)
        {
            return GetHozour(employeeWorkData.ConvertToHozourWorkData(), datePersian);
        }
        /// <summary>
        /// Finds the entry pair or the last entry that frames datePersian, and sets HaveHozour,
        /// FirstFile, SecondFile and DayStatus from it. Days are scanned in order, and the scan
        /// stops at the first day that decides. State left by an earlier day carries into later
        /// days until a deciding day or a reset. When no entry is chosen, or HaveHozour rests on an
        /// entry from before the target day, TransactionType is taken from the target day's
        /// MorMamInfo.
        /// </summary>
        private static Dto.HozourDataResult GetHozour(Dto.HozourWorkData employeeWorkData, PersianDateTime datePersian)
        {
            // dateOfDay is the target's date part. It is used to recognise the target day and to
            // judge whether FirstFile lies on it.
            PersianDateTime dateOfDay = datePersian.Date;
            Dto.HozourDataResult result = new Dto.HozourDataResult();
            result.PersonnelCode = employeeWorkData.PersonnelCode;
            result.PersonnelIid = employeeWorkData.PersonnelIid;
            bool haveHozour = false;
            HozourDataFileInfo firstFile = null;
            HozourDataFileInfo secondFile = null;
            // The array keeps the order of Days, which the converters build from SortedDayKeys;
            // the early breaks below assume the days ascend.
            var sortedDayList = employeeWorkData.Days.ToArray();
            for (int i = 0; i < sortedDayList.Length; i++)
            {
                var dayItem = sortedDayList[i];
                // Days without entries are handled in the else branch at the end of the loop.
                if (dayItem.DataFileInfoList != null
                    && dayItem.DataFileInfoList.Length != 0)
                {
                    // The target falls before this day's first entry, and since days ascend, no
                    // later entry can frame it. HaveHozour becomes true in all three branches; the
                    // branches differ only in which file reference survives from an earlier day.
                    // The scan then stops with this day's status.
                    if (dayItem.DataFileInfoList[0].FileDate > datePersian)
                    {
                        // SecondFile can only have been left by an earlier day with an even entry
                        // count; it is kept while FirstFile is cleared.
                        if (secondFile != null)
                        {
                            //ناحیه زبر نقطه کور در مبدا
                            haveHozour = true;
                            firstFile = null;
                        }
                        else if (firstFile != null)
                        {
                            //ناحیه کور در مبدا
                            haveHozour = true;
                            // An earlier day with an odd entry count left FirstFile set, and it is
                            // kept.
                            secondFile = null;
                        }
                        else
                        {
                            //یعنی تاریخ مورد نظر تاریخ اولین روز در بین روز هاست
                            haveHozour = true;
                        }
                        result.DayStatus = dayItem.DayStatus;
                        break;
                    }
                    // Set when a pair of entries around the target is found inside the day, so the
                    // outer loop ends as well.
                    bool dontLoopDataItems = false;
                    //پیمایش داده های آیتم روز
                    for (int j = 0; j < dayItem.DataFileInfoList.Length - 1; j++)
                    {
                        // Consecutive entries j and j+1 form a half-open interval. For an even j,
                        // FirstFile is entry j and SecondFile is entry j+1; for an odd j the two
                        // are swapped, so FirstFile is the later entry. Either way HaveHozour is
                        // false. Example: entries 08:00, 12:00, 13:00, 17:00 with target 12:30
                        // match at j=1, giving FirstFile 13:00 and SecondFile 12:00. Target 10:00
                        // matches at j=0, giving 08:00 and 12:00.
                        if (j % 2 == 0)
                        {
                            // The upper bound is exclusive. A target equal to entry j+1 belongs to
                            // the next pair, or, when j+1 is the last entry, to the tail check
                            // below.
                            if (datePersian < dayItem.DataFileInfoList[j].FileDate
                                || datePersian >= dayItem.DataFileInfoList[j + 1].FileDate)
                            {
                                continue;
                            }
                            else
                            {
                                dontLoopDataItems = true;
                                haveHozour = false;
                                firstFile = dayItem.DataFileInfoList[j];
                                secondFile = dayItem.DataFileInfoList[j + 1];
                                result.DayStatus = dayItem.DayStatus;
                                break;
                            }
                        }
                        else //فردی
                        {
                            if (!(datePersian < dayItem.DataFileInfoList[j].FileDate
                                || datePersian >= dayItem.DataFileInfoList[j + 1].FileDate))
                            {
                                dontLoopDataItems = true;
                                haveHozour = false;
                                firstFile = dayItem.DataFileInfoList[j + 1];
                                secondFile = dayItem.DataFileInfoList[j];
                                result.DayStatus = dayItem.DayStatus;
                                break;
                            }
                        }
                    }
                    // Stops scanning days once an interval inside this day has matched.
                    if (dontLoopDataItems)
                    {
                        break;
                    }
                    // With entries in time order, reaching here means the target is at or after
                    // the day's last entry. This includes a day with a single entry, where the
                    // inner loop never runs.
                    if (dayItem.DataFileInfoList[dayItem.DataFileInfoList.Length - 1].FileDate <= datePersian)
                    {
                        // On the target day itself, the last entry decides and the scan ends. An
                        // even count sets only SecondFile, with HaveHozour false; an odd count
                        // sets only FirstFile, with HaveHozour true. Example: entries 08:00,
                        // 12:00, 13:00 with target 15:00 give FirstFile 13:00 and HaveHozour true.
                        if (dayItem.Date == dateOfDay)
                        {
                            if (dayItem.DataFileInfoList.Length % 2 == 0)
                            {
                                haveHozour = false;
                                firstFile = null;
                                secondFile = dayItem.DataFileInfoList[dayItem.DataFileInfoList.Length - 1];
                                result.DayStatus = dayItem.DayStatus;
                                break;
                            }
                            haveHozour = true;
                            firstFile = dayItem.DataFileInfoList[dayItem.DataFileInfoList.Length - 1];
                            secondFile = null;
                            result.DayStatus = dayItem.DayStatus;
                            break;
                        }
                        // An earlier day gets the same even/odd rule, but the scan goes on, so a
                        // later day can replace or clear this state.
                        if (dayItem.DataFileInfoList.Length % 2 == 0)
                        {
                            secondFile = dayItem.DataFileInfoList[dayItem.DataFileInfoList.Length - 1];
                            firstFile = null;
                            haveHozour = false;
                        }
                        else
                        {
                            firstFile = dayItem.DataFileInfoList[dayItem.DataFileInfoList.Length - 1];
                            secondFile = null;
                            haveHozour = true;
                        }
                    }
                }
                else
                {
                    // An empty day other than the target day clears whatever an earlier day left.
                    // An empty target day keeps the earlier day's state.
                    if (dayItem.Date != dateOfDay)
                    {
                        firstFile = null;
                        secondFile = null;
                        haveHozour = false;
                    }
                }
            }
            result.HaveHozour = haveHozour;
            result.FirstFile = firstFile;
            result.SecondFile = secondFile;
            // A chosen entry normally settles the result. The MorMam step runs only when no entry
            // was chosen, or when HaveHozour is true and FirstFile lies before the target day,
            // such as a FirstFile carried over from an earlier day with an odd entry count.
            if (firstFile != null || secondFile != null)
            {
                if (!haveHozour || firstFile == null)
                {
                    return result;
                }
                var tmp = firstFile.FileDate;
                // Compares dates only; a FirstFile on or after the target day returns without
                // TransactionType.
                if (tmp.Date >= dateOfDay)
                {
                    return result;
                }
            }

            //تبدیل مظهر مام
            HozourDayWorkData dayInfo = employeeWorkData.Days.FirstOrDefault(p => p.Date.Date == dateOfDay);
            HozourMorMamInfo morMamInfo;
            // A target day missing from Days, or one with no MorMamInfo, leaves TransactionType at
            // its default.
            if (dayInfo == null)
            {
                morMamInfo = null;
            }
            else
            {
                morMamInfo = dayInfo.MorMamInfo;
            }
            if (morMamInfo != null)
            {
                result.TransactionType = morMamInfo.TransactionType;
            }
            return result;
        }

        /// <summary>
        /// Builds one HozourDayWorkData per key of SortedDayKeys, in key order. Each carries the
        /// date, the status mapped for CalculationProcessFlags.CurrentProcess, the converted
        /// entries and the converted MorMamInfo. The other five converters follow the same pattern
        /// for their own source types.
        /// </summary>
        private static Dto.HozourWorkData ConvertToHozourWorkData(this NewCalculationEmployeeWorkData employeeWorkData)
        {
            Dto.HozourWorkData result = new Dto.HozourWorkData();
            result.PersonnelCode = employeeWorkData.Personnel.PersonnelCode;
            result.PersonnelIid = employeeWorkData.Personnel.PersonnelIid;
            List<HozourDayWorkData> days = new List<HozourDayWorkData>();
            foreach (int dayKey in employeeWorkData.SortedDayKeys)
            {
                NewCalculationDayRelatedDataInInterval dayItem = employeeWorkData[dayKey];
                HozourDayWorkData dayWorkData = new HozourDayWorkData();
                dayWorkData.Date = dayItem.Date;
                dayWorkData.DayStatus = dayItem.StatusToDalnoroDefinitions(CalculationProcessFlags.CurrentProcess);
                // Convert gives an empty array for a null or empty source, so the private
                // GetHozour sees such a day as one without entries.
                dayWorkData.DataFileInfoList = dayItem.DataFileInfoList.Convert();
                // A null MorMamInfo converts to null.
                dayWorkData.MorMamInfo = employeeWorkData[dayKey].MorMamInfo.Convert();
                days.Add(dayWorkData);
            }
            result.Days = days.ToArray();
            return result;
        }
        private static Dto.HozourWorkData ConvertToHozourWorkData(this NewCalculationHourlyEmployeeWorkData employeeWorkData)
        {
            Dto.HozourWorkData result = new Dto.HozourWorkData();
            result.PersonnelCode = employeeWorkData.Personnel.PersonnelCode;
            result.PersonnelIid = employeeWorkData.Personnel.PersonnelIid;
            List<HozourDayWorkData> days = new List<HozourDayWorkData>();
            foreach (int dayKey in employeeWorkData.SortedDayKeys)
            {
                NewCalculationHourlyDayRelatedDataInInterval dayItem = employeeWorkData[dayKey];
                HozourDayWorkData dayWorkData = new HozourDayWorkData();
                dayWorkData.Date = dayItem.Date;
                dayWorkData.DayStatus = dayItem.StatusToDalnoroDefinitions(CalculationProcessFlags.CurrentProcess);
                dayWorkData.DataFileInfoList = dayItem.DataFileInfoList.Convert();
                dayWorkData.MorMamInfo = employeeWorkData[dayKey].MorMamInfo.Convert();
                days.Add(dayWorkData);
            }
            result.Days = days.ToArray();
            return result;
        }
        private static Dto.HozourWorkData ConvertToHozourWorkData(this CalculationEmployeeWorkData employeeWorkData)
        {
            Dto.HozourWorkData result = new Dto.HozourWorkData();
            result.PersonnelCode = employeeWorkData.Personnel.PersonnelCode;
            result.PersonnelIid = employeeWorkData.Personnel.PersonnelIid;
            List<HozourDayWorkData> days = new List<HozourDayWorkData>();
            foreach (int dayKey in employeeWorkData.SortedDayKeys)
            {
                CalculationDayRelatedDataInInterval dayItem = employeeWorkData[dayKey];
                HozourDayWorkData dayWorkData = new HozourDayWorkData();
                dayWorkData.Date = dayItem.Date;
                dayWorkData.DayStatus = dayItem.StatusToDalnoroDefinitions(CalculationProcessFlags.CurrentProcess);
                dayWorkData.DataFileInfoList = dayItem.DataFileInfoList.Convert();
                dayWorkData.MorMamInfo = employeeWorkData[dayKey].MorMamInfo.Convert();
                days.Add(dayWorkData);
            }
            result.Days = days.ToArray();
            return result;
        }
        private static Dto.HozourWorkData ConvertToHozourWorkData(this CalculationHourlyEmployeeWorkData employeeWorkData)
        {
            Dto.HozourWorkData result = new Dto.HozourWorkData();
            result.PersonnelCode = employeeWorkData.Personnel.PersonnelCode;
            result.PersonnelIid = employeeWorkData.Personnel.PersonnelIid;
            List<HozourDayWorkData> days = new List<HozourDayWorkData>();
            foreach (int dayKey in employeeWorkData.SortedDayKeys)
            {
                CalculationHourlyDayRelatedDataInInterval dayItem = employeeWorkData[dayKey];
                HozourDayWorkData dayWorkData = new HozourDayWorkData();
                dayWorkData.Date = dayItem.Date;
                dayWorkData.DayStatus = dayItem.StatusToDalnoroDefinitions(CalculationProcessFlags.CurrentProcess);
                dayWorkData.DataFileInfoList = dayItem.DataFileInfoList.Convert();
                dayWorkData.MorMamInfo = employeeWorkData[dayKey].MorMamInfo.Convert();
                days.Add(dayWorkData);
            }
            result.Days = days.ToArray();
            return result;
        }
        /// <summary>
        /// PersonnelCode is not copied here or in the next converter; only PersonnelIid identifies
        /// the employee.
        /// </summary>
        private static Dto.HozourWorkData ConvertToHozourWorkData(this SelfDataOrganizerEmployeeWorkData employeeWorkData)
        {
            Dto.HozourWorkData result = new Dto.HozourWorkData();
            result.PersonnelIid = employeeWorkData.Personnel.PersonnelIid;
            List<HozourDayWorkData> days = new List<HozourDayWorkData>();
            foreach (int dayKey in employeeWorkData.SortedDayKeys)
            {
                SelfDataOrganizerDayRelatedDataInInterval dayItem = employeeWorkData[dayKey];
                HozourDayWorkData dayWorkData = new HozourDayWorkData();
                dayWorkData.Date = dayItem.Date;
                dayWorkData.DayStatus = dayItem.StatusToDalnoroDefinitions(CalculationProcessFlags.CurrentProcess);
                dayWorkData.DataFileInfoList = dayItem.DataFileInfoList.Convert();
                dayWorkData.MorMamInfo = employeeWorkData[dayKey].MorMamInfo.Convert();
                days.Add(dayWorkData);
            }
            result.Days = days.ToArray();
            return result;
        }
        private static Dto.HozourWorkData ConvertToHozourWorkData(this SelfDataOrganizerHourlyEmployeeWorkData employeeWorkData)
        {
            Dto.HozourWorkData result = new Dto.HozourWorkData();
            result.PersonnelIid = employeeWorkData.Personnel.PersonnelIid;
            List<HozourDayWorkData> days = new List<HozourDayWorkData>();
            foreach (int dayKey in employeeWorkData.SortedDayKeys)
            {
                SelfDataOrganizerHourlyDayRelatedDataInInterval dayItem = employeeWorkData[dayKey];
                HozourDayWorkData dayWorkData = new HozourDayWorkData();
                dayWorkData.Date = dayItem.Date;
                dayWorkData.DayStatus = dayItem.StatusToDalnoroDefinitions(CalculationProcessFlags.CurrentProcess);
                dayWorkData.DataFileInfoList = dayItem.DataFileInfoList.Convert();
                dayWorkData.MorMamInfo = employeeWorkData[dayKey].MorMamInfo.Convert();
                days.Add(dayWorkData);
            }
            result.Days = days.ToArray();
            return result;
        }
        #endregion Hozour

        #region Work
        #region CheckWork
        /// <summary>
        /// Each public overload converts its source type with Convert and delegates to the private
        /// GetWorkInfoAtDateTime. For Official days without data, onlyCompareByDate swaps the
        /// shift-window test for a plain date match.
        /// </summary>
        public static EmployeeWorkDataAtDateTimeResult GetWorkInfoAtDateTime
            (NewCalculationEmployeeWorkData employeeWorkData, PersianDateTime datePersian, bool onlyCompareByDate)
        {
            return GetWorkInfoAtDateTime(employeeWorkData.Convert(), datePersian, onlyCompareByDate);
        }
        public static EmployeeWorkDataAtDateTimeResult GetWorkInfoAtDateTime
            (CalculationEmployeeWorkData employeeWorkData, PersianDateTime datePersian, bool onlyCompareByDate)
        {
            return GetWorkInfoAtDateTime(employeeWorkData.Convert(), datePersian, onlyCompareByDate);
        }
        /// <summary>
        /// shiftTolerance widens each day's shift by that many minutes on both sides before the
        /// window test (see the SelfDataOrganizerShift ConvertToShiftInfo).
        /// </summary>
        public static EmployeeWorkDataAtDateTimeResult GetWorkInfoAtDateTime
            (SelfDataOrganizerEmployeeWorkData employeeWorkData, PersianDateTime datePersian, bool onlyCompareByDate, int shiftTolerance)
        {
            return GetWorkInfoAtDateTime(employeeWorkData.Convert(shiftTolerance), datePersian, onlyCompareByDate);
        }

        /// <summary>
        /// Returns on the first day in Days that matches datePersian. It fills FirstPossibleTime,
        /// DayStatus and ShiftInfo, and sets HasData true and DataIsComplete false. With no match,
        /// or with null Days, only PersonnelIid is set. Days with data need exact equality with the
        /// target's date; days without data match on their date.
        /// </summary>
        private static EmployeeWorkDataAtDateTimeResult GetWorkInfoAtDateTime
            (EmployeeWorkDataAtDateTime employeeWorkData, PersianDateTime datePersian, bool onlyCompareByDate)
        {
            EmployeeWorkDataAtDateTimeResult result = new EmployeeWorkDataAtDateTimeResult();
            result.PersonnelIid = employeeWorkData.PersonnelIid;
            if (employeeWorkData.Days == null)
            {
                return result;
            }
            foreach (EmployeeWorkDataAtDateTimeDayInfo day in employeeWorkData.Days)
            {
                if (day.HasData)
                {
                    // FirstPossibleTime is compared whole with the target's midnight, so it
                    // matches only when it carries no time of day. A matching day with data
                    // reports no ShiftInfo. A non-matching day with data is skipped with no other
                    // test.
                    if (day.FirstPossibleTime
                        == datePersian.Date)
                    {
                        result.FirstPossibleTime = day.FirstPossibleTime;
                        result.DayStatus = day.DayStatus;
                        result.HasData = true;
                        result.DataIsComplete = false;
                        result.ShiftInfo = null;
                        return result;
                    }
                }
                else
                {
                    DayStatusEmployeeWorkProgramEnumeration? dayStatus = day.DayStatus;
                    if (dayStatus != null)
                    {
                        dayStatus = day.DayStatus;
                        // Only Official days consult their shift. Other statuses, and a null
                        // status, fall through to the date check at the end.
                        if (dayStatus.Value == DayStatusEmployeeWorkProgramEnumeration.Official)
                        {
                            // In date-only mode, an Official day on another date is skipped with
                            // continue, so it never reaches the generic date check below.
                            if (onlyCompareByDate)
                            {
                                if (day.FirstPossibleTime.Date.Equals(datePersian.Date))
                                {
                                    result.FirstPossibleTime = day.FirstPossibleTime;
                                    result.DayStatus = day.DayStatus;
                                    result.HasData = true;
                                    result.DataIsComplete = false;
                                    result.ShiftInfo = day.ShiftInfo;
                                    return result;
                                }
                                continue;
                            }
                            // The window is the day's date plus the shift's start and end times of
                            // day, with both ends inclusive. Example: a shift of 08:00 to 16:00 on
                            // the target day matches a target of 10:00 or 16:00, but not 16:01.
                            // When the end is earlier than the start, no instant falls inside.
                            var start = day.FirstPossibleTime.Date.Add(day.ShiftInfo.StartTime.TimeOfDay);
                            var end = day.FirstPossibleTime.Date.Add(day.ShiftInfo.EndTime.TimeOfDay);
                            if (datePersian >= start && datePersian <= end)
                            {
                                result.FirstPossibleTime = day.FirstPossibleTime;
                                result.DayStatus = day.DayStatus;
                                result.HasData = true;
                                result.DataIsComplete = false;
                                result.ShiftInfo = day.ShiftInfo;
                                // break leaves the loop and returns the same filled result as the
                                // return statements.
                                break;
                            }
                            // An Official day on the target date still matches outside its window,
                            // keeping its ShiftInfo.
                            if (day.FirstPossibleTime.Date.Equals(datePersian.Date))
                            {
                                result.FirstPossibleTime = day.FirstPossibleTime;
                                result.DayStatus = day.DayStatus;
                                result.HasData = true;
                                result.DataIsComplete = false;
                                result.ShiftInfo = day.ShiftInfo;
                                return result;
                            }
                        }
                    }
                    // Reached by non-Official or status-less days, and by Official days that did
                    // not match above. These match on date alone and report no ShiftInfo.
                    if (day.FirstPossibleTime.Date.Equals(datePersian.Date))
                    {
                        result.FirstPossibleTime = day.FirstPossibleTime;
                        result.DayStatus = day.DayStatus;
                        result.HasData = true;
                        result.DataIsComplete = false;
                        result.ShiftInfo = null;
                        return result;
                    }
                }
            }
            // Reached when no day matched, or when a shift-window match broke out of the loop.
            return result;
        }
        #endregion CheckWork

        #region Convert
        /// <summary>
        /// Builds one EmployeeWorkDataAtDateTimeDayInfo per element of Days, in enumeration order.
        /// The day's Date becomes FirstPossibleTime, and the status, converted shift and HasData
        /// are copied.
        /// </summary>
        private static EmployeeWorkDataAtDateTime Convert(this NewCalculationEmployeeWorkData employeeWorkData)
        {
            EmployeeWorkDataAtDateTime result = new EmployeeWorkDataAtDateTime();
            result.PersonnelIid = employeeWorkData.Personnel.PersonnelIid;
            List<EmployeeWorkDataAtDateTimeDayInfo> days = new List<EmployeeWorkDataAtDateTimeDayInfo>();
            var sortedDayList = employeeWorkData.Days;
            foreach (var dayItem in sortedDayList)
            {
                EmployeeWorkDataAtDateTimeDayInfo dayInfo = new EmployeeWorkDataAtDateTimeDayInfo();
                dayInfo.FirstPossibleTime = dayItem.Date;
                dayInfo.DayStatus = dayItem.StatusToDalnoroDefinitions(CalculationProcessFlags.CurrentProcess);
                // A null ShiftTimeInfo gives a null ShiftInfo.
                dayInfo.ShiftInfo = dayItem.ShiftTimeInfo.ConvertToShiftInfo();
                dayInfo.HasData = dayItem.HasData;
                days.Add(dayInfo);
            }
            result.Days = days.ToArray();
            return result;
        }
        private static EmployeeWorkDataAtDateTime Convert(this CalculationEmployeeWorkData employeeWorkData)
        {
            EmployeeWorkDataAtDateTime result = new EmployeeWorkDataAtDateTime();
            result.PersonnelIid = employeeWorkData.Personnel.PersonnelIid;
            List<EmployeeWorkDataAtDateTimeDayInfo> days = new List<EmployeeWorkDataAtDateTimeDayInfo>();
            var sortedDayList = employeeWorkData.Days;
            foreach (var dayItem in sortedDayList)
            {
                EmployeeWorkDataAtDateTimeDayInfo dayInfo = new EmployeeWorkDataAtDateTimeDayInfo();
                dayInfo.FirstPossibleTime = dayItem.Date;
                dayInfo.DayStatus = dayItem.StatusToDalnoroDefinitions(CalculationProcessFlags.CurrentProcess);
                dayInfo.ShiftInfo = dayItem.ShiftTimeInfo.ConvertToShiftInfo();
                dayInfo.HasData = dayItem.HasData;
                days.Add(dayInfo);
            }
            result.Days = days.ToArray();
            return result;
        }
        /// <summary>
        /// Same as the other Convert overloads, except each shift goes through the tolerance-aware
        /// ConvertToShiftInfo.
        /// </summary>
        private static EmployeeWorkDataAtDateTime Convert(this SelfDataOrganizerEmployeeWorkData employeeWorkData, int shiftTolerance)
        {
            EmployeeWorkDataAtDateTime result = new EmployeeWorkDataAtDateTime();
            result.PersonnelIid = employeeWorkData.Personnel.PersonnelIid;
            List<EmployeeWorkDataAtDateTimeDayInfo> days = new List<EmployeeWorkDataAtDateTimeDayInfo>();
            var sortedDayList = employeeWorkData.Days;
            foreach (var dayItem in sortedDayList)
            {
                EmployeeWorkDataAtDateTimeDayInfo dayInfo = new EmployeeWorkDataAtDateTimeDayInfo();
                dayInfo.FirstPossibleTime = dayItem.Date;
                dayInfo.DayStatus = dayItem.StatusToDalnoroDefinitions(CalculationProcessFlags.CurrentProcess);
                dayInfo.ShiftInfo = dayItem.ShiftTimeInfo.ConvertToShiftInfo(shiftTolerance);
                dayInfo.HasData = dayItem.HasData;
                days.Add(dayInfo);
            }
            result.Days = days.ToArray();
            return result;
        }

        /// <summary>
        /// Converts the minute-of-day start and end with MinutesToPersianDateTime; null in gives
        /// null out.
        /// </summary>
        private static EmployeeWorkDataAtDateTimeShiftInfo ConvertToShiftInfo(this NewCalculationShiftDayRelatedInfo workShift)
        {
            if (workShift != null)
            {
                EmployeeWorkDataAtDateTimeShiftInfo result = new EmployeeWorkDataAtDateTimeShiftInfo();
                result.IsHoliday = workShift.IsHoliday;
                result.StartTime = workShift.StartTime.MinutesToPersianDateTime();
                result.EndTime = workShift.EndTime.MinutesToPersianDateTime();
                result.ShiftName = workShift.ShiftName;
                return result;
            }
            return null;
        }
        private static EmployeeWorkDataAtDateTimeShiftInfo ConvertToShiftInfo(this CalculationShiftDayRelatedInfo workShift)
        {
            if (workShift != null)
            {
                EmployeeWorkDataAtDateTimeShiftInfo result = new EmployeeWorkDataAtDateTimeShiftInfo();
                result.IsHoliday = workShift.IsHoliday;
                result.StartTime = workShift.StartTime.MinutesToPersianDateTime();
                result.EndTime = workShift.EndTime.MinutesToPersianDateTime();
                result.ShiftName = workShift.ShiftName;
                return result;
            }
            return null;
        }
        /// <summary>
        /// Applies shiftTolerance before converting, clamping the start at minute 0 and the end at
        /// minute 1439. The widened values are written into workShift itself, so they stay on that
        /// object after the call, and converting the same object again widens it again.
        /// </summary>
        private static EmployeeWorkDataAtDateTimeShiftInfo ConvertToShiftInfo(this SelfDataOrganizerShift workShift, int shiftTolerance)
        {
            if (workShift == null)
            {
                return null;
            }
            // A zero or negative tolerance leaves the shift as it is.
            if (shiftTolerance > 0)
            {
                // Example with tolerance 30: start 480 becomes 450 and end 1020 becomes 1050.
                // Start 20 drops to 0, and end 1430 would reach 1460, so it is clamped to 1439.
                if (workShift.StartMinutesOfDay <= shiftTolerance)
                {
                    workShift.StartMinutesOfDay = 0;
                }
                else
                {
                    workShift.StartMinutesOfDay = workShift.StartMinutesOfDay - shiftTolerance;
                }
                workShift.EndMinutesOfDay = workShift.EndMinutesOfDay + shiftTolerance;
                if (workShift.EndMinutesOfDay > 1439)
                {
                    workShift.EndMinutesOfDay = 1439;
                }
            }
            EmployeeWorkDataAtDateTimeShiftInfo result = new EmployeeWorkDataAtDateTimeShiftInfo();
            result.IsHoliday = workShift.IsHoliday;
            result.StartTime = workShift.StartMinutesOfDay.MinutesToPersianDateTime();
            result.EndTime = workShift.EndMinutesOfDay.MinutesToPersianDateTime();
            result.ShiftName = workShift.ShiftName;
            return result;
        }

        /// <summary>
        /// Maps each entry one to one, in input order: the source DataFileIid becomes Iid, and
        /// SourceDataFileIid becomes DataFileIid. Null or empty input gives an empty array rather
        /// than null.
        /// </summary>
        private static HozourDataFileInfo[] Convert(this NewCalculationDataFileInfo[] dataFileInfo)
        {
            List<HozourDataFileInfo> result = new List<HozourDataFileInfo>();
            if (dataFileInfo.IsCollectionNullOrEmpty())
            {
                return result.ToArray();
            }
            result.AddRange(dataFileInfo.Select(p => new HozourDataFileInfo()
            {
                Iid = p.DataFileIid,
                DataFileIid = p.SourceDataFileIid,
                DataFileTypeIid = (int?)p.DataFileTypeId,
                DeviceIid = p.DeviceIid,
                Source = p.Source,
                ActionId = (short)p.ActionId,
                Description = p.Description,
                FileDate = p.FileDate
            }));
            return result.ToArray();
        }
        private static HozourDataFileInfo[] Convert(this CalculationDataFileInfo[] dataFileInfo)
        {
            List<HozourDataFileInfo> result = new List<HozourDataFileInfo>();
            if (dataFileInfo.IsCollectionNullOrEmpty())
            {
                return result.ToArray();
            }
            result.AddRange(dataFileInfo.Select(p => new HozourDataFileInfo()
            {
                Iid = p.DataFileIid,
                DataFileIid = p.SourceDataFileIid,
                DataFileTypeIid = (int?)p.DataFileTypeId,
                DeviceIid = p.DeviceIid,
                Source = p.Source,
                ActionId = (short)p.ActionId,
                Description = p.Description,
                FileDate = p.FileDate
            }));
            return result.ToArray();
        }
        /// <summary>
        /// Same mapping as the other two overloads, except DataFileTypeIid is not set and keeps its
        /// default.
        /// </summary>
        private static HozourDataFileInfo[] Convert(this SelfDataOrganizerDataFileInfo[] dataFileInfo)
        {
            List<HozourDataFileInfo> result = new List<HozourDataFileInfo>();
            if (dataFileInfo.IsCollectionNullOrEmpty())
            {
                return result.ToArray();
            }
            result.AddRange(dataFileInfo.Select(p => new HozourDataFileInfo()
            {
                Iid = p.DataFileIid,
                DataFileIid = p.SourceDataFileIid,
                DeviceIid = p.DeviceIid,
                Source = p.Source,
                ActionId = (short)p.ActionId,
                Description = p.Description,
                FileDate = p.FileDate
            }));
            return result.ToArray();
        }

        /// <summary>
        /// Copies the MorMam fields; null in gives null out.
        /// </summary>
        private static HozourMorMamInfo Convert(this NewCalculationMorMamInfo morMamInfo)
        {
            if (morMamInfo != null)
            {
                HozourMorMamInfo result = new HozourMorMamInfo();
                result.EndTime = morMamInfo.EndTime;
                result.NumberOfWorkMinutesToAdd = morMamInfo.NumberOfWorkMinutesToAdd;
                result.StartTime = morMamInfo.StartTime;
                result.TransactionType = morMamInfo.TransactionType;
                return result;
            }
            return null;
        }
        private static HozourMorMamInfo Convert(this CalculationMorMamInfo morMamInfo)
        {
            if (morMamInfo != null)
            {
                HozourMorMamInfo result = new HozourMorMamInfo();
                result.EndTime = morMamInfo.EndTime;
                result.NumberOfWorkMinutesToAdd = morMamInfo.NumberOfWorkMinutesToAdd;
                result.StartTime = morMamInfo.StartTime;
                result.TransactionType = morMamInfo.TransactionType;
                return result;
            }
            return null;
        }
        /// <summary>
        /// Here StartTime and EndTime are minute values converted with MinutesToPersianDateTime,
        /// and MinutesOfWork fills NumberOfWorkMinutesToAdd.
        /// </summary>
        private static HozourMorMamInfo Convert(this SelfDataOrganizerMorMamInfo morMamInfo)
        {
            if (morMamInfo != null)
            {
                HozourMorMamInfo result = new HozourMorMamInfo();
                result.EndTime = morMamInfo.EndTime.MinutesToPersianDateTime();
                result.NumberOfWorkMinutesToAdd = morMamInfo.MinutesOfWork;
                result.StartTime = morMamInfo.StartTime.MinutesToPersianDateTime();
                result.TransactionType = morMamInfo.TransactionType;
                return result;
            }
            return null;
        }
        #endregion Convert
        #endregion Work
    }
}
