/*
 * Validates attendance times and card-recognition priorities, and filters a user's data-file
 * change log by kind of change. The three private validators share one pattern. Each time value
 * goes through DateHelper.CheckTimeMatch with the maximum work time and the one-day minute count.
 * A failing value raises BaseApplicationException with InvalidParam and a formatted message, and
 * the card validators also reject a priority list made only of emergency cards. The search method
 * turns a date range into Persian date integers, loads matching log records through
 * GetPagedLogDataFileIds and keeps those that fit the requested change type.
 */
#region

using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Globalization;
using System.Linq;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using LinqKit;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using CardNumberEnumeration = Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration;
using ServiceShared.ServiceLayerShared;

#endregion

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDataFileComponent : NewBaseComponent
    {
        #region Public Methods and Operators

        

        /// <summary>
        /// A null info throws InputParameterValidationException with Failure before any field is
        /// read. After that, the first-in time and the last-out time are each tested against the
        /// same work-time bounds.
        /// </summary>
        private static void ValidateAttendanceTimeRange(NewAttendanceInformation info)
        {
            /***Not Null***/
            if (info == null)
                throw new InputParameterValidationException(OperationResultStatus.Failure);

            /***End Not Null***/

            if (info.TheFirstInTime > Constants.MaxWorkTimeInMinutes)
            {
                // This check runs only when the first-in time exceeds MaxWorkTimeInMinutes, so a
                // first-in time at or below that constant passes without calling CheckTimeMatch.
                if (!DateHelper.CheckTimeMatch(info.TheFirstInTime, Constants.MaxWorkTimeInMinutes,
                        Constants.OneDayMinutesCount))
                {
                    // Formatted with the invariant culture so the text does not vary with the
                    // current culture. The literal "OldTime" fills the first placeholder, followed
                    // by the two constants and the rejected value.
                    var faEn = string.Format(CultureInfo.InvariantCulture,
                        "Invalid FirstInTime Param Value: {0} {1} {2} {3}", "OldTime",
                        Constants.MaxWorkTimeInMinutes, Constants.OneDayMinutesCount, info.TheFirstInTime);
                    throw new BaseApplicationException(OperationResultStatus.InvalidParam, faEn);
                }
            }

            // Unlike the first-in time, the last-out time is always checked, whatever its size.
            if (!DateHelper.CheckTimeMatch(info.TheLastOutTime, Constants.MaxWorkTimeInMinutes,
                    Constants.OneDayMinutesCount))
            {
                var faEn = string.Format(CultureInfo.InvariantCulture,
                    "Invalid LastOutTime Param Value: {0} {1} {2} {3}", "Time",
                    Constants.MaxWorkTimeInMinutes, Constants.OneDayMinutesCount, info.TheLastOutTime);
                throw new BaseApplicationException(OperationResultStatus.InvalidParam, faEn);
            }
        }

        private static void ValidateCheckInCards(NewAttendanceInformation info,
            CardNumberEnumeration[] cardRecogPriority)
        {
            // Unlike ValidateAttendanceTimeRange, this tests the first-in time whatever its size,
            // with no threshold in front of it.
            if (!DateHelper.CheckTimeMatch(info.TheFirstInTime, Constants.MaxWorkTimeInMinutes,
                    Constants.OneDayMinutesCount))
            {
                var faEn = string.Format(CultureInfo.InvariantCulture,
                    "Invalid FirstInTime Param Value: {0} {1} {2} {3}", "OldTime",
                    Constants.MaxWorkTimeInMinutes, Constants.OneDayMinutesCount, info.TheFirstInTime);
                throw new BaseApplicationException(OperationResultStatus.InvalidParam, faEn);
            }

            // All returns true for an empty array, so an empty priority list is rejected the same
            // way as one holding only EmergencyCard. A list with at least one other card type
            // passes.
            if (cardRecogPriority.All(priority => priority == CardNumberEnumeration.EmergencyCard))
            {
                // Thrown with InvalidParam and no message text, unlike the time failures, which
                // carry a formatted message.
                throw new InputParameterValidationException(OperationResultStatus.InvalidParam);
            }
        }

        /// <summary>
        /// Mirrors ValidateCheckInCards but tests TheLastOutTime instead of TheFirstInTime; the
        /// priority rule is identical.
        /// </summary>
        private static void ValidateCheckOutCards(NewAttendanceInformation info,
            CardNumberEnumeration[] cardRecogPriority)
        {
            // Check-out validation tests the last check-out time with the same rule used for
            // check-in.
            if (!DateHelper.CheckTimeMatch(info.TheLastOutTime, Constants.MaxWorkTimeInMinutes,
                    Constants.OneDayMinutesCount))
            {
                // The literal "Time" fills the first placeholder here, matching the message in
                // ValidateAttendanceTimeRange.
                var faEn = string.Format(CultureInfo.InvariantCulture,
                    "Invalid LastOutTime Param Value: {0} {1} {2} {3}", "Time",
                    Constants.MaxWorkTimeInMinutes, Constants.OneDayMinutesCount, info.TheLastOutTime);
                throw new BaseApplicationException(OperationResultStatus.InvalidParam, faEn);
            }

            if (cardRecogPriority.All(priority => priority == CardNumberEnumeration.EmergencyCard))
            {
                throw new InputParameterValidationException(OperationResultStatus.InvalidParam);
            }
        }

        /// <summary>
        /// Returns log records for the given employees and date range that satisfy the rule for
        /// changeType. Since changeType is a single value, at most one of the branches below can
        /// select a record, and each record is added at most once.
        /// </summary>
        public List<NewLogDataFile> PublicSearchForCurrentUserDataFileChanges(
            List<long> employeeNumbers,
            DateTime startDate,
            DateTime endDate,
            ReportLogDataFileTypeEnumeration changeType)
        {
            var resultList = new List<NewLogDataFile>();
            // A null or empty employee list returns the empty list without querying.
            if (employeeNumbers.IsCollectionNullOrEmpty())
            {
                return resultList;
            }

            // Both bounds become Persian year-month-day integers because the filter takes dates in
            // that form.
            var startPersianDate = startDate.GetPersianYearMonthAndDayInteger();
            var endPersianDate = endDate.GetPersianYearMonthAndDayInteger();
            // Only the filter is set on the paging data; every other paging field keeps its
            // default.
            var pagingData = new PagingData<LogDataFileFilter, LogDataFileSortEnumeration>();
            var searchInfo = pagingData;
            var filter = new LogDataFileFilter();
            filter.EmployeeNumbers = employeeNumbers;
            filter.FromPersianDate = startPersianDate;
            filter.ToPersianDate = endPersianDate;
            searchInfo.Filter = filter;
            var data = GetPagedLogDataFileIds(searchInfo);
            foreach (var logDataFile in data)
            {
                // An exit change is counted when the record has no new exit time.
                if (changeType == ReportLogDataFileTypeEnumeration.ExitChanging)
                {
                    var newValue = logDataFile.NewExitTime;
                    if (newValue == null)
                    {
                        resultList.Add(logDataFile);
                        continue;
                    }
                }

                // An entrance change is counted likewise when NewEntryTime is null.
                if (changeType == ReportLogDataFileTypeEnumeration.EntranceChanging)
                {
                    var newValue = logDataFile.NewEntryTime;
                    if (newValue == null)
                    {
                        resultList.Add(logDataFile);
                        continue;
                    }
                }

                // An addition needs both new times present and different. For example, a record
                // whose new entry and new exit hold the same value is skipped.
                if (changeType == ReportLogDataFileTypeEnumeration.Add)
                {
                    var newValue = logDataFile.NewEntryTime;
                    if (newValue != null)
                    {
                        newValue = logDataFile.NewExitTime;
                        if (newValue != null)
                        {
                            newValue = logDataFile.NewEntryTime;
                            var newEntry = newValue.Value;
                            newValue = logDataFile.NewExitTime;
                            if (newEntry != newValue.Value)
                            {
                                resultList.Add(logDataFile);
                                continue;
                            }
                        }
                    }
                }

                // فقط موارد اصلاح
                if (changeType == ReportLogDataFileTypeEnumeration.Modification)
                {
                    // Same rule as the addition branch but on the original times: both must be
                    // present and must differ.
                    var originalValue = logDataFile.OriginalEntryTime;
                    if (originalValue != null)
                    {
                        originalValue = logDataFile.OriginalExitTime;
                        if (originalValue != null)
                        {
                            originalValue = logDataFile.OriginalEntryTime;
                            var originalEntry = originalValue.Value;
                            originalValue = logDataFile.OriginalExitTime;
                            if (originalEntry != originalValue.Value)
                            {
                                resultList.Add(logDataFile);
                                continue;
                            }
                        }
                    }
                }

                // Selects records whose original and new types are both present and differ; a
                // record missing either type is skipped.
                if (changeType == ReportLogDataFileTypeEnumeration.TypeChanging)
                {
                    var typeValue = logDataFile.OriginalType;
                    if (typeValue != null)
                    {
                        typeValue = logDataFile.NewType;
                        if (typeValue != null)
                        {
                            typeValue = logDataFile.OriginalType;
                            var originalType = typeValue.Value;
                            typeValue = logDataFile.NewType;
                            if (originalType != typeValue.Value)
                            {
                                resultList.Add(logDataFile);
                                continue;
                            }
                        }
                    }
                }

                // فقط موارد حذف
                if (changeType == ReportLogDataFileTypeEnumeration.Delete)
                {
                    // Selects records whose IsDeleted and NewDelete flags are both present and
                    // differ, such as IsDeleted false with NewDelete true.
                    var newValue = logDataFile.IsDeleted;
                    if (newValue != null)
                    {
                        newValue = logDataFile.NewDelete;
                        if (newValue != null)
                        {
                            newValue = logDataFile.IsDeleted;
                            var isDeleted = newValue.Value;
                            newValue = logDataFile.NewDelete;
                            if (isDeleted != newValue.Value)
                            {
                                resultList.Add(logDataFile);
                            }
                        }
                    }
                }
            }

            // Records that match no rule are left out, as is every record when changeType is a
            // value none of the branches handle.
            return resultList;
        }

        #endregion
    }
}
