/*
 * Holds one employee's data for an hourly calculation: the day rows inside the calculation
 * interval, the rows that follow it, and employee-level errors and flags. The two row arrays are
 * addressed as one continuous run of days. GetRealNextDay, GetRealPreviousDay and the
 * FindIndexLocation methods move a CalculationDayPositionInfo across the boundary between the
 * arrays, and DistanceOfTwoDay counts days across it. Callers size the arrays in the constructor
 * and fill each slot through the Set methods. They may then build a date-to-index dictionary with
 * SetDictionaryByDate, attach data files by date through SetDayProcessedDataFile, and drop the
 * dictionary with ClearDictionaryByDate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MD.PersianDateTime;
using Dalnoro.Common;
using Dalnoro.Framework.BusinessBase.Self.Dto;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;


namespace Dalnoro.Business.Self.Dto
{
    public class SelfDataOrganizerHourlyEmployeeWorkData
    {
        private int[] calculationIndexesFromMonthStart;
        /// <summary>
        /// Holds positions into the in-interval row array;
        /// GetInIntervalDataBaseOnCalculationIntervalIndex reads its i-th entry as a row index, so
        /// every entry must lie within that array's bounds.
        /// </summary>
        private int[] calculationIndexesInInterval;
        private int[] allDayIndexesInInterval;
        private int employeeNumber;
        private int branchCode;
        private bool allDaysNotEmployee;

        private SelfDataOrganizerEmployeeInfo employee;
        private SelfDataOrganizerEmployeeSelfRelatedInfo employeeSelfInfo;
        private SelfDataOrganizerDateInfo dateInfo;

        /// <summary>
        /// Employee-level errors; any entry makes HasEmployeeLevelError true, whatever the day rows
        /// contain.
        /// </summary>
        private readonly List<CalculationProcessErrors> allCalculationErrors = new List<CalculationProcessErrors>();

        /// <summary>
        /// Employee-level flags, kept in insertion order with duplicates allowed; 32 is only the
        /// starting capacity, not a limit.
        /// </summary>
        private readonly List<CalculationProcessFlags> allCalculationFlags = new List<CalculationProcessFlags>(32);

        /// <summary>
        /// Just for day rows
        /// </summary>
        private readonly SelfDataOrganizerHourlyDayRelatedDataInInterval[] inIntervalDayRelatedDataArray;
        /// <summary>
        /// Just for day rows
        /// </summary>
        private readonly SelfDataOrganizerHourlyDayRelatedDataAfterInterval[] afterIntervalDayRelatedDataArray;

        /// <summary>
        /// Maps a ToShortDateInt date key to its in-interval row index; null until
        /// SetDictionaryByDate runs, and null again after ClearDictionaryByDate empties it.
        /// </summary>
        private Dictionary<int, int> dateDictionary;

        private SelfDataOrganizerParamFileMonthly paramFileMonthlyInEndDate;
        private SelfDataOrganizerParamFileYearly paramFileYearlyInEndDate;


        /// <summary>
        /// Builds an instance that carries only an employee-level error: the day-row arrays stay
        /// null, so the count methods return 0, HasDayRelatedError is false, and DayErrors and
        /// DayFlags return empty arrays.
        /// </summary>
        public SelfDataOrganizerHourlyEmployeeWorkData(CalculationProcessErrors error)
        {
            allCalculationErrors.Add(error);
        }

        /// <summary>
        /// Sizes both row arrays; each slot starts null and must be filled through
        /// SetInIntervalData or SetAfterIntervalData before methods that read row properties run
        /// over it, such as date lookups, error and flag checks or SetDictionaryByDate.
        /// </summary>
        public SelfDataOrganizerHourlyEmployeeWorkData(int inIntervalCount, int afterIntervalCount)
        {
            allCalculationErrors = new List<CalculationProcessErrors>();
            allCalculationFlags = new List<CalculationProcessFlags>(32);
            inIntervalDayRelatedDataArray = new SelfDataOrganizerHourlyDayRelatedDataInInterval[inIntervalCount];
            afterIntervalDayRelatedDataArray = new SelfDataOrganizerHourlyDayRelatedDataAfterInterval[afterIntervalCount];
        }


        public int[] CalculationIndexesFromMonthStart
        {
            get { return calculationIndexesFromMonthStart; }
            set { calculationIndexesFromMonthStart = value; }
        }

        public int[] CalculationIndexesInInterval
        {
            get { return calculationIndexesInInterval; }
            set { calculationIndexesInInterval = value; }
        }

        public int[] AllDayIndexesInInterval
        {
            get { return allDayIndexesInInterval; }
            set { allDayIndexesInInterval = value; }
        }

        public int EmployeeNumber
        {
            get { return employeeNumber; }
            set { employeeNumber = value; }
        }

        public int BranchCode
        {
            get { return branchCode; }
            set { branchCode = value; }
        }

        public bool AllDaysNotEmployee
        {
            get { return allDaysNotEmployee; }
            set { allDaysNotEmployee = value; }
        }

        public SelfDataOrganizerEmployeeInfo Employee
        {
            get { return employee; }
            set { employee = value; }
        }

        public SelfDataOrganizerEmployeeSelfRelatedInfo EmployeeSelfInfo
        {
            get { return employeeSelfInfo; }
            set { employeeSelfInfo = value; }
        }

        public SelfDataOrganizerDateInfo DateInfo
        {
            get { return dateInfo; }
            set { dateInfo = value; }
        }


        #region SetData

        /// <summary>
        /// Stores a row at a zero-based in-interval index; an index outside 0 to inIntervalCount -
        /// 1 throws IndexOutOfRangeException, and setting the same index again replaces the earlier
        /// row.
        /// </summary>
        public void SetInIntervalData(SelfDataOrganizerHourlyDayRelatedDataInInterval data, int index)
        {
            inIntervalDayRelatedDataArray[index] = data;
        }

        public void SetAfterIntervalData(SelfDataOrganizerHourlyDayRelatedDataAfterInterval data, int index)
        {
            afterIntervalDayRelatedDataArray[index] = data;
        }

        #endregion

        #region GetData

        public SelfDataOrganizerHourlyDayRelatedDataInInterval GetInIntervalData(int i)
        {
            return inIntervalDayRelatedDataArray[i];
        }

        public SelfDataOrganizerHourlyDayRelatedDataAfterInterval GetAfterIntervalData(int i)
        {
            return afterIntervalDayRelatedDataArray[i];
        }

        /// <summary>
        /// Translates through CalculationIndexesInInterval: with that array set to {0, 2, 5}, i = 2
        /// returns the in-interval row at index 5.
        /// </summary>
        public SelfDataOrganizerHourlyDayRelatedDataInInterval GetInIntervalDataBaseOnCalculationIntervalIndex(int i)
        {
            return GetInIntervalData(calculationIndexesInInterval[i]);
        }

        #endregion

        #region Helper details

        public int GetInIntervalDataCount()
        {
            // Returns 0 when the array is null, as after the error-only constructor, instead of
            // throwing.
            return inIntervalDayRelatedDataArray?.Length ?? 0;
        }

        public int GetAfterIntervalDataCount()
        {
            return afterIntervalDayRelatedDataArray?.Length ?? 0;
        }

        public bool IsIndexValidForInInterval(int currentDayIndex)
        {
            // True only for 0 <= index < length; with 5 in-interval rows, 4 passes while 5 and -1
            // fail.
            if (currentDayIndex < inIntervalDayRelatedDataArray.Length)
            {
                return currentDayIndex >= 0;
            }
            else
            {
                return false;
            }
        }

        public bool IsIndexValidForAfterInterval(int currentDayIndex)
        {
            if (currentDayIndex < afterIntervalDayRelatedDataArray.Length)
            {
                return currentDayIndex >= 0;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// rover on array
        /// </summary>
        public CalculationDayPositionInfo GetRealNextDay(CalculationDayPositionInfo currentPosition)
        {
            // Moves one day forward through the joined sequence. With 5 in-interval and 3
            // after-interval rows, (IsInIntervalRange, 2) gives (IsInIntervalRange, 3).
            // (IsInIntervalRange, 4) crosses to (IsAfterIntervalRange, 0), or gives OutOfRangeEnd
            // when there are no after-interval rows. (IsAfterIntervalRange, 2) gives
            // OutOfRangeEnd.
            var currentIndex = currentPosition.DayIndex;
            var nextIndex = currentIndex + 1;
            // Returned with its default values when the current index is invalid for its array, or
            // when the place is OutOfRangeEnd or any value without a case below.
            var result = new CalculationDayPositionInfo();

            switch (currentPosition.DayPlaceEnumeration)
            {
                // A position before the start stays before the start; stepping forward never
                // enters the interval from here.
                case CalculationDayPlaceEnumeration.OutOfRangeStart:
                    {
                        result.DayPlaceEnumeration = CalculationDayPlaceEnumeration.OutOfRangeStart;
                        break;
                    }

                case CalculationDayPlaceEnumeration.IsInIntervalRange:
                    {
                        if (IsIndexValidForInInterval(currentIndex))
                        {
                            if (nextIndex < inIntervalDayRelatedDataArray.Length)
                            {
                                result.DayPlaceEnumeration = CalculationDayPlaceEnumeration.IsInIntervalRange;
                                result.DayIndex = nextIndex;
                            }
                            else if (afterIntervalDayRelatedDataArray.IsCollectionNotNullOrEmpty())
                            {
                                result.DayPlaceEnumeration = CalculationDayPlaceEnumeration.IsAfterIntervalRange;
                                result.DayIndex = 0;
                            }
                            else
                            {
                                result.DayPlaceEnumeration = CalculationDayPlaceEnumeration.OutOfRangeEnd;
                            }
                        }

                        break;
                    }

                case CalculationDayPlaceEnumeration.IsAfterIntervalRange:
                    {
                        if (IsIndexValidForAfterInterval(currentIndex))
                        {
                            if (nextIndex < afterIntervalDayRelatedDataArray.Length)
                            {
                                result.DayPlaceEnumeration = CalculationDayPlaceEnumeration.IsAfterIntervalRange;
                                result.DayIndex = nextIndex;
                            }
                            else
                            {
                                result.DayPlaceEnumeration = CalculationDayPlaceEnumeration.OutOfRangeEnd;
                            }
                        }

                        break;
                    }
            }

            return result;
        }

        /// <summary>
        /// rover on array
        /// </summary>
        public CalculationDayPositionInfo GetRealPreviousDay(CalculationDayPositionInfo currentPosition)
        {
            // Mirrors GetRealNextDay. (IsInIntervalRange, 0) becomes OutOfRangeStart, and
            // (IsAfterIntervalRange, 0) steps back to the last in-interval row, which with 5
            // in-interval rows is (IsInIntervalRange, 4).
            var currentIndex = currentPosition.DayIndex;
            var previousDay = currentIndex - 1;
            var result = new CalculationDayPositionInfo();

            // OutOfRangeEnd has no case here, so stepping back from past the end returns the
            // default-constructed position rather than the last row.
            switch (currentPosition.DayPlaceEnumeration)
            {
                case CalculationDayPlaceEnumeration.OutOfRangeStart:
                    {
                        result.DayPlaceEnumeration = CalculationDayPlaceEnumeration.OutOfRangeStart;
                        break;
                    }

                case CalculationDayPlaceEnumeration.IsInIntervalRange:
                    {
                        if (IsIndexValidForInInterval(currentIndex))
                        {
                            if (previousDay >= 0)
                            {
                                result.DayPlaceEnumeration = CalculationDayPlaceEnumeration.IsInIntervalRange;
                                result.DayIndex = previousDay;
                            }
                            else
                            {
                                result.DayPlaceEnumeration = CalculationDayPlaceEnumeration.OutOfRangeStart;
                            }
                        }

                        break;
                    }

                case CalculationDayPlaceEnumeration.IsAfterIntervalRange:
                    {
                        if (IsIndexValidForAfterInterval(currentIndex))
                        {
                            if (previousDay >= 0)
                            {
                                result.DayPlaceEnumeration = CalculationDayPlaceEnumeration.IsAfterIntervalRange;
                                result.DayIndex = previousDay;
                            }
                            else
                            {
                                result.DayPlaceEnumeration = CalculationDayPlaceEnumeration.IsInIntervalRange;
                                result.DayIndex = inIntervalDayRelatedDataArray.Length - 1;
                            }
                        }

                        break;
                    }
            }

            return result;
        }

        /// <summary>
        /// Treats indexOfDay as a position in the in-interval rows followed directly by the
        /// after-interval rows. With 5 and 3 rows, -1 gives OutOfRangeStart, 4 gives
        /// (IsInIntervalRange, 4), 6 gives (IsAfterIntervalRange, 1) and 8 gives OutOfRangeEnd.
        /// </summary>
        public CalculationDayPositionInfo FindIndexLocationBaseOnInIntervalIndex(int indexOfDay)
        {
            var result = new CalculationDayPositionInfo();

            if (indexOfDay < 0)
            {
                result.DayPlaceEnumeration = CalculationDayPlaceEnumeration.OutOfRangeStart;
            }
            else if (indexOfDay >= 0 && indexOfDay < inIntervalDayRelatedDataArray.Length)
            {
                result.DayPlaceEnumeration = CalculationDayPlaceEnumeration.IsInIntervalRange;
                result.DayIndex = indexOfDay;
            }
            else if (afterIntervalDayRelatedDataArray.IsCollectionNullOrEmpty())
            {
                result.DayPlaceEnumeration = CalculationDayPlaceEnumeration.OutOfRangeEnd;
            }
            else
            {
                // Rebases onto the after-interval array by removing the in-interval length, so 6
                // becomes 1 when there are 5 in-interval rows.
                var afterIntervalIndex = indexOfDay - inIntervalDayRelatedDataArray.Length;
                if (afterIntervalIndex < afterIntervalDayRelatedDataArray.Length)
                {
                    result.DayPlaceEnumeration = CalculationDayPlaceEnumeration.IsAfterIntervalRange;
                    result.DayIndex = afterIntervalIndex;
                }
                else
                {
                    result.DayPlaceEnumeration = CalculationDayPlaceEnumeration.OutOfRangeEnd;
                }
            }

            return result;
        }

        /// <summary>
        /// Valid after-interval indexes pass through unchanged. Others are shifted by the
        /// in-interval length and resolved by FindIndexLocationBaseOnInIntervalIndex. With 5 and 3
        /// rows, -1 maps to 4 and becomes (IsInIntervalRange, 4), -6 maps to -1 and becomes
        /// OutOfRangeStart, and 3 maps to 8 and becomes OutOfRangeEnd.
        /// </summary>
        public CalculationDayPositionInfo FindIndexLocationBaseOnAfterIntervalIndex(int indexOfDay)
        {
            var result = new CalculationDayPositionInfo();

            if (indexOfDay >= 0 && indexOfDay < afterIntervalDayRelatedDataArray.Length)
            {
                result.DayPlaceEnumeration = CalculationDayPlaceEnumeration.IsAfterIntervalRange;
                result.DayIndex = indexOfDay;
            }
            else
            {
                result = FindIndexLocationBaseOnInIntervalIndex(inIntervalDayRelatedDataArray.Length + indexOfDay);
            }

            return result;
        }

        /// <summary>
        /// Assumes the in-interval rows hold consecutive days starting from row 0's date, so a
        /// date's day offset from row 0 is its row index; row 0 must already be set.
        /// </summary>
        public CalculationDayPositionInfo FindInIntervalIndexBaseOnDate(PersianDateTime dateTimePersian)
        {
            var result = new CalculationDayPositionInfo();
            // A date past the last row also keeps OutOfRangeStart, because only an in-range index
            // replaces this initial value.
            result.DayPlaceEnumeration = CalculationDayPlaceEnumeration.OutOfRangeStart;

            var resultTime = dateTimePersian.Subtract(inIntervalDayRelatedDataArray[0].DatePersian);
            // The cast truncates toward zero: a difference of 3 days gives index 3, and a
            // difference of 2.9 days gives 2.
            var indexReal = (int) resultTime.TotalDays;

            if (IsIndexValidForInInterval(indexReal))
            {
                result.DayIndex = indexReal;
                result.DayPlaceEnumeration = CalculationDayPlaceEnumeration.IsInIntervalRange;
            }

            return result;
        }

        public SelfDataOrganizerHourlyDayRelatedDataInInterval FindInIntervalDayWorkDataBaseOnDate(
            PersianDateTime dateTimePersian)
        {
            // Returns null instead of a row when the date falls outside the in-interval rows, so
            // callers must check the result for null.
            var indexResult = FindInIntervalIndexBaseOnDate(dateTimePersian);
            if (indexResult.DayPlaceEnumeration != CalculationDayPlaceEnumeration.IsInIntervalRange)
            {
                return null;
            }

            return GetInIntervalData(indexResult.DayIndex);
        }

        #endregion

        #region Day methods

        public int DistanceOfTwoDay(CalculationDayPositionInfo firstPosition, CalculationDayPositionInfo secondPosition)
        {
            // A default-constructed position, such as GetRealNextDay returns for an invalid index,
            // makes the distance 0.
            if (firstPosition.Equals(new CalculationDayPositionInfo())
                || secondPosition.Equals(new CalculationDayPositionInfo()))
            {
                return 0;
            }

            var result = 0;
            // The result counts day steps without a sign. OutOfRangeStart gives -1 in either
            // argument order, through the swapped recursive calls. An OutOfRangeEnd position, or
            // any place without a case, leaves the result at 0.
            switch (firstPosition.DayPlaceEnumeration)
            {
                case CalculationDayPlaceEnumeration.OutOfRangeStart:
                    {
                        result = -1;
                        break;
                    }

                case CalculationDayPlaceEnumeration.IsInIntervalRange:
                    {
                        switch (secondPosition.DayPlaceEnumeration)
                        {
                            case CalculationDayPlaceEnumeration.OutOfRangeStart:
                                {
                                    result = DistanceOfTwoDay(secondPosition, firstPosition);
                                    break;
                                }

                            case CalculationDayPlaceEnumeration.IsInIntervalRange:
                                {
                                    result = Math.Abs(firstPosition.DayIndex - secondPosition.DayIndex);
                                    break;
                                }

                            case CalculationDayPlaceEnumeration.IsAfterIntervalRange:
                                {
                                    // Counts the steps from the in-interval row to the end of that
                                    // array, plus the steps into the after-interval array. With 5
                                    // in-interval rows, (IsInIntervalRange, 3) to
                                    // (IsAfterIntervalRange, 1) is 1 + (5 - 3) = 3.
                                    result = secondPosition.DayIndex + (GetInIntervalDataCount() -
                                                                               firstPosition.DayIndex);
                                    break;
                                }
                        }

                        break;
                    }

                case CalculationDayPlaceEnumeration.IsAfterIntervalRange:
                    {
                        switch (secondPosition.DayPlaceEnumeration)
                        {
                            case CalculationDayPlaceEnumeration.OutOfRangeStart:
                                {
                                    result = DistanceOfTwoDay(secondPosition, firstPosition);
                                    break;
                                }

                            case CalculationDayPlaceEnumeration.IsInIntervalRange:
                                {
                                    // Swapping the arguments reuses the
                                    // in-interval-to-after-interval formula above, so the order of
                                    // the two positions does not change the count.
                                    result = DistanceOfTwoDay(secondPosition, firstPosition);
                                    break;
                                }

                            case CalculationDayPlaceEnumeration.IsAfterIntervalRange:
                                {
                                    result = Math.Abs(firstPosition.DayIndex - secondPosition.DayIndex);
                                    break;
                                }
                        }

                        break;
                    }
            }

            return result;
        }

        /// <summary>
        /// Rebuilds the lookup over every in-interval row, so every slot must be filled first. An
        /// existing dictionary is reused and its entries overwritten, and when two rows share a
        /// date the later index wins.
        /// </summary>
        public void SetDictionaryByDate()
        {
            if (inIntervalDayRelatedDataArray != null)
            {
                if (dateDictionary == null)
                {
                    dateDictionary = new Dictionary<int, int>();
                }

                for (var i = 0; i < inIntervalDayRelatedDataArray.Length; i++)
                {
                    var dateKey = inIntervalDayRelatedDataArray[i].DatePersian.ToShortDateInt();
                    dateDictionary[dateKey] = i;
                }
            }
        }

        /// <summary>
        /// Attaches data files to the row whose date key matches datePersian, which must use the
        /// ToShortDateInt form that SetDictionaryByDate stored. Without a built dictionary, or for
        /// an unknown date, the call does nothing.
        /// </summary>
        public void SetDayProcessedDataFile(int datePersian, SelfDataOrganizerDataFileInfo[] dataFileP)
        {
            if (dateDictionary != null)
            {
                if (dateDictionary.ContainsKey(datePersian))
                {
                    inIntervalDayRelatedDataArray[dateDictionary[datePersian]].DataFilesP = dataFileP;
                }
            }
        }

        public void ClearDictionaryByDate()
        {
            // An empty dictionary returns here and stays allocated; a filled one is emptied and
            // dropped, so later SetDayProcessedDataFile calls are ignored until
            // SetDictionaryByDate runs again.
            if (dateDictionary.IsCollectionNullOrEmpty())
            {
                return;
            }

            dateDictionary.Clear();
            dateDictionary = null;
        }

        public SelfDataOrganizerParamFileMonthly ParamFileMonthlyInEndDate
        {
            get { return paramFileMonthlyInEndDate; }
            set { paramFileMonthlyInEndDate = value; }
        }

        public SelfDataOrganizerParamFileYearly ParamFileYearlyInEndDate
        {
            get { return paramFileYearlyInEndDate; }
            set { paramFileYearlyInEndDate = value; }
        }

        #endregion

        #region Error flags center

        public bool HasEmployeeLevelError
        {
            get { return allCalculationErrors.Any(); }
        }

        public bool HasDayRelatedError
        {
            get
            {
                // A null row array yields false through the null-conditional and the comparison
                // with true. Every slot must hold a row, since each one is asked HasError.
                return inIntervalDayRelatedDataArray?.Any(x => x.HasError()) == true;
            }
        }

        public bool HasError
        {
            get
            {
                // Combines the employee-level error list with the in-interval day rows;
                // after-interval rows are not checked.
                return HasEmployeeLevelError || HasDayRelatedError;
            }
        }

        public void AddError(CalculationProcessErrors processError)
        {
            allCalculationErrors.Add(processError);
        }

        public OperationResultStatus[] EmployeeSystemLevelErrors
        {
            get
            {
                // Converts each stored error in insertion order, building a new array on every
                // read.
                var result = new List<OperationResultStatus>();
                foreach (var item in allCalculationErrors)
                {
                    result.Add(item.Convert());
                }

                return result.ToArray();
            }
        }

        public CalculationDayErrorInfo[] DayErrors
        {
            get
            {
                if (inIntervalDayRelatedDataArray != null)
                {
                    // Reports only in-interval days that have errors, each paired with its date;
                    // after-interval rows are not looked at.
                    return inIntervalDayRelatedDataArray.Where(x => x.HasError())
                        .Select(x => new CalculationDayErrorInfo
                        {
                            Date = x.DatePersian,
                            Errors = x.DaySystemLevelErrors
                        }).ToArray();
                }

                return new CalculationDayErrorInfo[]{};
            }
        }

        public void AddFlag(CalculationProcessFlags processFlags)
        {
            allCalculationFlags.Add(processFlags);
        }

        public CalculationProcessFlags[] GetFlags()
        {
            return allCalculationFlags.ToArray();
        }

        public bool HasFlag(CalculationProcessFlags flag)
        {
            // Linear search of the flag list; a flag added more than once still only makes this
            // true.
            return allCalculationFlags.Contains(flag);
        }

        public CalculationDayFlagInfo[] DayFlags
        {
            get
            {
                if (inIntervalDayRelatedDataArray != null)
                {
                    // Reports only in-interval rows that carry flags, each paired with its date
                    // and that day's flags; after-interval rows are not included.
                    return inIntervalDayRelatedDataArray.Where(x => x.HasFlag())
                        .Select(x => new CalculationDayFlagInfo
                        {
                            Date = x.DatePersian,
                            Flags = x.GetCurrentDayFlags()
                        }).ToArray();
                }

                return new CalculationDayFlagInfo[]{};
            }
        }

        #endregion
    }
}
