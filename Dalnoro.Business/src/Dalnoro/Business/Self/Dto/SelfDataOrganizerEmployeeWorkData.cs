/*
 * Holds one employee's calculation input day by day, split into three consecutive segments: days
 * before the interval, days in it, and days after it. The navigation methods treat the three
 * arrays as one timeline. They turn an index in one segment's coordinates into a position (segment
 * plus index), or step one day across segment boundaries, using Nothing to mark a day beyond
 * either end. SetDictionaryByDate builds a date-to-slot map that SetDayProcessedDataFile needs, so
 * it must be called first. Errors and flags are kept per employee and are also gathered from each
 * in-interval day into per-date reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Dalnoro.Framework.BusinessBase.Self.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Common;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using MD.PersianDateTime;

namespace Dalnoro.Business.Self.Dto
{
    public class SelfDataOrganizerEmployeeWorkData
    {

        /// <summary>
        /// Positions that the calculation uses, stored separately from the day arrays and set from
        /// outside.
        /// </summary>
        private int[] _calculationIndexesFromMonthStart;
        /// <summary>
        /// Maps a calculation step number to a slot in _dataInInterval;
        /// GetInIntervalDataBaseOnCalculationIntervalIndex reads through it.
        /// </summary>
        private int[] _calculationIndexesInInterval;
        private int[] _allIndexesInInterval;
        private bool _allDaysNotEmployee;
        private int _employeeNumber;
        private int _branchCode;
        private SelfDataOrganizerEmployeeInfo _employee;
        private SelfDataOrganizerEmployeeSelfRelatedInfo _employeeSelfInfo;
        private SelfDataOrganizerDateInfo _dates;

        /// <summary>
        /// The three day arrays are readonly and are sized once by the counting constructor, so
        /// segment lengths never change afterwards; only their slots are filled through the Set
        /// methods.
        /// </summary>
        private readonly SelfDataOrganizerDayRelatedDataBeforeInterval[] _dataBeforeInterval;
        private readonly SelfDataOrganizerDayRelatedDataInInterval[] _dataInInterval;
        private readonly SelfDataOrganizerDayRelatedDataAfterInterval[] _dataAfterInterval;

        /// <summary>
        /// Keyed by ToShortDateInt of each in-interval day and valued by that day's slot; it stays
        /// null until SetDictionaryByDate runs.
        /// </summary>
        private Dictionary<int, int> _dataInIntervalDictionaryByDate;

        private SelfDataOrganizerParamFileMonthly _paramFileMonthlyInEndDate;
        private SelfDataOrganizerParamFileYearly _paramFileYearlyInEndDate;
        private readonly List<CalculationProcessErrors> _processErrors = new List<CalculationProcessErrors>();
        private readonly List<CalculationProcessFlags> _processflags = new List<CalculationProcessFlags>();

        /// <summary>
        /// Builds an instance that carries only an employee-level error; the three day arrays stay
        /// null, so the count methods return 0.
        /// </summary>
        public SelfDataOrganizerEmployeeWorkData(
            CalculationProcessErrors error)
        {
            _processErrors.Add(error);
        }

        /// <summary>
        /// Allocates each segment with its fixed length; every slot starts null until
        /// SetBeforeIntervalData, SetInIntervalData or SetAfterIntervalData fills it.
        /// </summary>
        public SelfDataOrganizerEmployeeWorkData(int beforeIntervalCount,
            int inIntervalCount, int afterIntervalCount)
        {
            _processErrors = new List<CalculationProcessErrors>();
            _processflags = new List<CalculationProcessFlags>();
            _dataInInterval = new SelfDataOrganizerDayRelatedDataInInterval[inIntervalCount];
            _dataAfterInterval = new SelfDataOrganizerDayRelatedDataAfterInterval[afterIntervalCount];
            _dataBeforeInterval = new SelfDataOrganizerDayRelatedDataBeforeInterval[beforeIntervalCount];
        }


        public int[] CalculationIndexesFromMonthStart
        {
            get { return _calculationIndexesFromMonthStart; }
            set { _calculationIndexesFromMonthStart = value; }
        }

        public int[] CalculationIndexesInInterval
        {
            get { return _calculationIndexesInInterval; }
            set { _calculationIndexesInInterval = value; }
        }


        /// <summary>
        /// Set from outside, like the two calculation index arrays above it.
        /// </summary>
        public int[] AllDayIndexesInInterval
        {
            get { return _allIndexesInInterval; }
            set { _allIndexesInInterval = value; }
        }



        public bool AllDaysNotEmployee
        {
            get { return _allDaysNotEmployee; }
            set { _allDaysNotEmployee = value; }
        }

        public int EmployeeNumber
        {
            get { return _employeeNumber; }
            set { _employeeNumber = value; }
        }

        public int BranchCode
        {
            get { return _branchCode; }
            set { _branchCode = value; }
        }

        public SelfDataOrganizerEmployeeInfo Employee
        {
            get { return _employee; }
            set { _employee = value; }
        }

        public SelfDataOrganizerEmployeeSelfRelatedInfo EmployeeSelfInfo
        {
            get { return _employeeSelfInfo; }
            set { _employeeSelfInfo = value; }
        }

        public SelfDataOrganizerDateInfo DateInfo
        {
            get { return _dates; }
            set { _dates = value; }
        }

        /// <summary>
        /// The index is in the segment's own coordinates starting at 0; an index outside the
        /// array's length throws IndexOutOfRangeException.
        /// </summary>
        public void SetBeforeIntervalData(SelfDataOrganizerDayRelatedDataBeforeInterval data, int index)
        {
            _dataBeforeInterval[index] = data;
        }


        public void SetInIntervalData(SelfDataOrganizerDayRelatedDataInInterval data, int index)
        {
            _dataInInterval[index] = data;
        }

        public void SetAfterIntervalData(SelfDataOrganizerDayRelatedDataAfterInterval data, int index)
        {
            _dataAfterInterval[index] = data;
        }

        public SelfDataOrganizerDayRelatedDataBeforeInterval GetBeforeIntervalData(int i)
        {
            return _dataBeforeInterval[i];
        }

        public SelfDataOrganizerDayRelatedDataInInterval GetInIntervalData(int i)
        {
            return _dataInInterval[i];
        }

        public SelfDataOrganizerDayRelatedDataAfterInterval GetAfterIntervalData(int i)
        {
            return _dataAfterInterval[i];
        }


        /// <summary>
        /// Goes through CalculationIndexesInInterval first: with that array {2, 5, 6}, i = 1
        /// returns the in-interval day in slot 5.
        /// </summary>
        public SelfDataOrganizerDayRelatedDataInInterval GetInIntervalDataBaseOnCalculationIntervalIndex(int i)
        {
            return GetInIntervalData(CalculationIndexesInInterval[i]);
        }

        public int GetBeforeIntervalDataCount()
        {
            // The null-conditional guards the error-only constructor, where the arrays were never
            // allocated.
            return _dataBeforeInterval?.Length ?? 0;
        }

        public int GetInIntervalDataCount()
        {
            return _dataInInterval?.Length ?? 0;
        }

        public int GetAfterIntervalDataCount()
        {
            return _dataAfterInterval?.Length ?? 0;
        }


        /// <summary>
        /// True only when 0 &lt;= currentDayIndex &lt; length of the before-interval array; the
        /// same rule applies to the two sibling checks below.
        /// </summary>
        public bool IsIndexValidForBeforeInterval(int currentDayIndex)
        {
            if (currentDayIndex < _dataBeforeInterval.Length)
            {
                return currentDayIndex < 0 ? false : true;
            }

            return false;
        }

        public bool IsIndexValidForInInterval(int currentDayIndex)
        {
            if (currentDayIndex < _dataInInterval.Length)
            {
                return currentDayIndex < 0 ? false : true;
            }

            return false;
        }

        public bool IsIndexValidForAfterInterval(int currentDayIndex)
        {
            if (currentDayIndex < _dataAfterInterval.Length)
            {
                return currentDayIndex < 0 ? false : true;
            }

            return false;
        }

        /// <summary>
        /// Advances one day along the before, in, after timeline. An index that is invalid for its
        /// segment, or a segment value not handled by the switch, returns a fresh position with its
        /// fields left at their defaults.
        /// </summary>
        public CalculationDayPositionInfo GetRealNextDay(CalculationDayPositionInfo currentPosition)
        {
            var position = new CalculationDayPositionInfo();
            var currentIndex = currentPosition.DayIndex;
            var nextIndex = currentIndex + 1;

            var nextDayPlace = currentPosition.DayPlaceEnumeration;
            switch (nextDayPlace)
            {
                case CalculationDayPlaceEnumeration.BeforeInterval:
                    if (IsIndexValidForBeforeInterval(currentIndex))
                    {

                        // At the last before-interval day the next day is in-interval slot 0; the
                        // length of the in-interval array is not checked here.
                        if (nextIndex < _dataBeforeInterval.Length)
                        {
                            position.DayPlaceEnumeration = CalculationDayPlaceEnumeration.BeforeInterval;
                            position.DayIndex = nextIndex;
                        }
                        else
                        {
                            position.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InInterval;
                            position.DayIndex = 0;
                        }
                    }
                    break;
                case CalculationDayPlaceEnumeration.InInterval:
                    if (IsIndexValidForInInterval(currentIndex))
                    {
                        // With in-interval length 30, index 28 gives InInterval 29, while index 29
                        // moves to AfterInterval 0 or gives Nothing when the after segment is
                        // empty.
                        if (nextIndex < _dataInInterval.Length)
                        {
                            position.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InInterval;
                            position.DayIndex = nextIndex;
                        }
                        else if (_dataAfterInterval.Any())
                        {
                            position.DayPlaceEnumeration = CalculationDayPlaceEnumeration.AfterInterval;
                            position.DayIndex = 0;
                        }
                        else
                        {
                            position.DayPlaceEnumeration = CalculationDayPlaceEnumeration.Nothing;
                        }
                    }
                    break;
                case CalculationDayPlaceEnumeration.AfterInterval:
                    if (IsIndexValidForAfterInterval(currentIndex))
                    {
                        if (nextIndex < _dataAfterInterval.Length)
                        {
                            position.DayPlaceEnumeration = CalculationDayPlaceEnumeration.AfterInterval;
                            position.DayIndex = nextIndex;
                        }
                        else
                        {
                            position.DayPlaceEnumeration = CalculationDayPlaceEnumeration.Nothing;
                        }
                    }
                    break;
            }

            return position;
        }

        /// <summary>
        /// Mirror of GetRealNextDay, stepping back one day. At index 0 it crosses into the previous
        /// segment's last slot, and when there is none it gives Nothing.
        /// </summary>
        public CalculationDayPositionInfo GetRealPreviousDay(CalculationDayPositionInfo currentPosition)
        {
            var position = new CalculationDayPositionInfo();
            var currentIndex = currentPosition.DayIndex;
            var previousIndex = currentIndex - 1;

            var previousDayPlace = currentPosition.DayPlaceEnumeration;
            switch (previousDayPlace)
            {
                case CalculationDayPlaceEnumeration.BeforeInterval:
                    if (IsIndexValidForBeforeInterval(currentIndex))
                    {
                        if (previousIndex >= 0)
                        {
                            position.DayPlaceEnumeration = CalculationDayPlaceEnumeration.BeforeInterval;
                            position.DayIndex = previousIndex;
                        }
                        else
                        {
                            position.DayPlaceEnumeration = CalculationDayPlaceEnumeration.Nothing;
                        }
                    }
                    break;
                case CalculationDayPlaceEnumeration.InInterval:
                    if (IsIndexValidForInInterval(currentIndex))
                    {
                        // With before-interval length 3, InInterval 0 steps back to BeforeInterval
                        // 2, and with no before-interval days it gives Nothing.
                        if (previousIndex >= 0)
                        {
                            position.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InInterval;
                            position.DayIndex = previousIndex;
                        }
                        else if (_dataBeforeInterval.Any())
                        {
                            position.DayPlaceEnumeration = CalculationDayPlaceEnumeration.BeforeInterval;
                            position.DayIndex = _dataBeforeInterval.Length - 1;
                        }
                        else
                        {
                            position.DayPlaceEnumeration = CalculationDayPlaceEnumeration.Nothing;
                        }
                    }
                    break;
                case CalculationDayPlaceEnumeration.AfterInterval:
                    if (IsIndexValidForAfterInterval(currentIndex))
                    {
                        if (previousIndex >= 0)
                        {
                            position.DayPlaceEnumeration = CalculationDayPlaceEnumeration.AfterInterval;
                            position.DayIndex = previousIndex;
                        }
                        else
                        {
                            // AfterInterval 0 goes back to the last in-interval slot (Length - 1)
                            // without first checking that the in-interval array has any days.
                            position.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InInterval;
                            position.DayIndex = _dataInInterval.Length - 1;
                        }
                    }
                    break;
            }

            return position;
        }

        /// <summary>
        /// Reads indexOfDay as counted from the first before-interval day across the whole
        /// timeline. With before-interval length 3, index 5 is passed on as in-interval index 2.
        /// </summary>
        public CalculationDayPositionInfo FindIndexLocationBaseOnBeforeIntervalIndex(int indexOfDay)
        {
            var position = new CalculationDayPositionInfo();
            if (indexOfDay < 0)
                position.DayPlaceEnumeration = CalculationDayPlaceEnumeration.BeforeInterval;
            else if (indexOfDay >= 0)
            {
                if (indexOfDay < _dataBeforeInterval.Length)
                {
                    position.DayPlaceEnumeration = CalculationDayPlaceEnumeration.BeforeInterval;
                    position.DayIndex = indexOfDay;
                }
                else
                {
                    // Rebases the index into in-interval coordinates so that the in-interval
                    // method can resolve it, or send it on into the after segment.
                    position = FindIndexLocationBaseOnInIntervalIndex(indexOfDay - _dataBeforeInterval.Length);
                }
            }
            return position;
        }

        /// <summary>
        /// Reads indexOfDay as counted from in-interval slot 0. Negative values count back into the
        /// before segment, and values past the end run on into the after segment.
        /// </summary>
        public CalculationDayPositionInfo FindIndexLocationBaseOnInIntervalIndex(int indexOfDay)
        {
            var position = new CalculationDayPositionInfo();
            if (indexOfDay < 0)
            {
                if (_dataBeforeInterval.IsCollectionNullOrEmpty())
                {
                    position.DayPlaceEnumeration = CalculationDayPlaceEnumeration.Nothing;
                }
                else
                {
                    // Counts back from the end of the before segment: with before-interval length
                    // 3, index -1 gives BeforeInterval 2 and -3 gives 0, while -4 leaves count at
                    // -1, which yields Nothing.
                    int count = _dataBeforeInterval.Length + indexOfDay;
                    if (count < 0)
                    {
                        position.DayPlaceEnumeration = CalculationDayPlaceEnumeration.Nothing;
                    }
                    else
                    {
                        position.DayPlaceEnumeration = CalculationDayPlaceEnumeration.BeforeInterval;
                        position.DayIndex = count;
                    }
                }

            }
            else if (indexOfDay >= 0)
            {
                if (indexOfDay < _dataInInterval.Length)
                {
                    position.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InInterval;
                    position.DayIndex = indexOfDay;
                }
                else
                {
                    if (_dataAfterInterval.IsCollectionNullOrEmpty())
                    {
                        position.DayPlaceEnumeration = CalculationDayPlaceEnumeration.Nothing;
                    }
                    else
                    {
                        // With in-interval length 30 and after-interval length 2, index 31 gives
                        // AfterInterval 1 and index 32 gives Nothing.
                        int count = indexOfDay - _dataInInterval.Length;
                        if (count < _dataAfterInterval.Length)
                        {
                            position.DayPlaceEnumeration = CalculationDayPlaceEnumeration.AfterInterval;
                            position.DayIndex = count;
                        }
                        else
                        {
                            position.DayPlaceEnumeration = CalculationDayPlaceEnumeration.Nothing;
                        }
                    }
                }

            }
            return position;
        }

        /// <summary>
        /// Indexes inside the after segment map directly. Any other index is turned into
        /// in-interval coordinates by adding the in-interval length, so with in-interval length 30,
        /// -1 gives InInterval 29.
        /// </summary>
        public CalculationDayPositionInfo FindIndexLocationBaseOnAfterIntervalIndex(int indexOfDay)
        {
            var position = new CalculationDayPositionInfo();
            if (indexOfDay >= 0 && indexOfDay < _dataAfterInterval.Length)
            {
                position.DayPlaceEnumeration = CalculationDayPlaceEnumeration.AfterInterval;
                position.DayIndex = indexOfDay;
            }
            else
            {
                // A positive index that is past the after segment also comes here; with
                // after-interval length 2, index 2 becomes 32 and resolves to Nothing.
                position = FindIndexLocationBaseOnInIntervalIndex(_dataInInterval.Length + indexOfDay);
            }
            return position;
        }

        /// <summary>
        /// Assumes that in-interval slots hold consecutive days starting at slot 0, so a date's
        /// slot is its day offset from the first slot; dates outside the segment give Nothing.
        /// </summary>
        public CalculationDayPositionInfo FindInIntervalIndexBaseOnDate(PersianDateTime dateTimePersian)
        {
            var position = new CalculationDayPositionInfo()
            {
                DayPlaceEnumeration = CalculationDayPlaceEnumeration.Nothing
            };
            // Reads slot 0 directly, so this needs at least one in-interval day and a filled slot
            // 0.
            TimeSpan ts = dateTimePersian - _dataInInterval[0].DatePersian;
            // The cast truncates toward zero, so a time of day less than 24 hours after the first
            // date still maps to slot 0.
            int index = (int)ts.TotalDays;
            if (IsIndexValidForInInterval(index))
            {
                position.DayIndex = index;
                position.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InInterval;
            }
            return position;
        }

        /// <summary>
        /// Needs every in-interval slot to be filled, since each one's DatePersian is read. If two
        /// days share a date key, the later slot wins.
        /// </summary>
        public void SetDictionaryByDate()
        {
            if (_dataInInterval != null)
            {
                // An existing dictionary is reused and its entries are overwritten, so keys from
                // an earlier build that no longer match any day stay in it.
                if (_dataInIntervalDictionaryByDate == null)
                    _dataInIntervalDictionaryByDate = new Dictionary<int, int>();

                for (int i = 0; i < _dataInInterval.Length; i++)
                {
                    _dataInIntervalDictionaryByDate[_dataInInterval[i].DatePersian.ToShortDateInt()] = i;
                }
            }
        }

        /// <summary>
        /// Does nothing unless SetDictionaryByDate has built the map, and does nothing for a date
        /// with no in-interval day; datePersian must use the same ToShortDateInt form as the keys.
        /// </summary>
        public void SetDayProcessedDataFile(int datePersian, SelfDataOrganizerDataFileInfo[] dataFileP)
        {
            if (_dataInIntervalDictionaryByDate != null)
            {
                if (_dataInIntervalDictionaryByDate.ContainsKey(datePersian))
                {
                    _dataInInterval[_dataInIntervalDictionaryByDate[datePersian]].DataFilesP = dataFileP;
                }
            }
        }

        public void ClearDictionaryByDate()
        {
            // When the map is already empty the reference is left as it is; otherwise it is
            // emptied and dropped, so SetDayProcessedDataFile does nothing until the map is
            // rebuilt.
            if (_dataInIntervalDictionaryByDate.IsCollectionNullOrEmpty())
                return;
            _dataInIntervalDictionaryByDate.Clear();
            _dataInIntervalDictionaryByDate = null;
        }

        /// <summary>
        /// Returns the backing array itself, so changes a caller makes to its slots are seen by
        /// this object.
        /// </summary>
        public SelfDataOrganizerDayRelatedDataInInterval[] GetAllIntervalData()
        {
            return _dataInInterval;
        }

        public SelfDataOrganizerParamFileMonthly ParamFileMonthlyInEndDate
        {
            get { return _paramFileMonthlyInEndDate; }
            set { _paramFileMonthlyInEndDate = value; }
        }


        public SelfDataOrganizerParamFileYearly ParamFileYearlyInEndDate
        {
            get { return _paramFileYearlyInEndDate; }
            set { _paramFileYearlyInEndDate = value; }
        }


        /// <summary>
        /// True as soon as any employee-level error is recorded, whether it came from the
        /// error-only constructor or from AddError.
        /// </summary>
        public bool HasEmployeeLevelError
        {
            get { return _processErrors.Any(); }
        }

        /// <summary>
        /// Gathers the errors of each in-interval day; days before and after the interval are not
        /// checked.
        /// </summary>
        public bool HasDayRelatedError
        {
            get
            {
                if (_dataInInterval != null)
                    return _dataInInterval.Any(a => a.HasError());
                else
                    return false;
            }
        }

        public bool HasError
        {
            get { return HasEmployeeLevelError || HasDayRelatedError; }
        }

        public void AddError(CalculationProcessErrors processError)
        {
            _processErrors.Add(processError);
        }

        /// <summary>
        /// Hands out a new array, so callers cannot change the stored list through it.
        /// </summary>
        public CalculationProcessErrors[] GetErrors()
        {
            return _processErrors.ToArray();
        }

        /// <summary>
        /// Converts each stored error through Convert, keeping the order in which the errors were
        /// added.
        /// </summary>
        public OperationResultStatus[] EmployeeSystemLevelErrors
        {
            get
            {
                var errors = new List<OperationResultStatus>();
                foreach (var error in _processErrors)
                {
                    errors.Add(error.Convert());
                }
                return errors.ToArray();
            }
        }

        /// <summary>
        /// Reports only in-interval days that have errors, pairing each day's DaySystemLevelErrors
        /// with its date. A null or empty in-interval array gives an empty array, never null.
        /// </summary>
        public CalculationDayErrorInfo[] DayErrors
        {
            get
            {
                if (!_dataInInterval.IsCollectionNullOrEmpty())
                {
                    return _dataInInterval.Where(a => a.HasError())
                        .Select(eachDayData =>
                        {
                            CalculationDayErrorInfo error = new CalculationDayErrorInfo();
                            error.Errors = eachDayData.DaySystemLevelErrors;
                            error.Date = eachDayData.DatePersian;
                            return error;
                        })
                        .ToArray();
                }
                else
                {
                    return new CalculationDayErrorInfo[0];
                }
            }
        }

        public void AddFlag(CalculationProcessFlags processFlags)
        {
            _processflags.Add(processFlags);
        }

        public CalculationProcessFlags[] GetFlags()
        {
            return _processflags.ToArray();
        }

        /// <summary>
        /// Compares by equality with each recorded employee-level flag; flags recorded on
        /// individual days are not searched.
        /// </summary>
        public bool HasFlag(CalculationProcessFlags flag)
        {
            return _processflags.Contains(flag);
        }

        /// <summary>
        /// Like DayErrors but for flags: each flagged in-interval day reports the result of
        /// GetCurrentDayFlags with its date, and no days give an empty array.
        /// </summary>
        public CalculationDayFlagInfo[] DayFlags
        {
            get
            {
                if (!_dataInInterval.IsCollectionNullOrEmpty())
                {
                    return _dataInInterval.Where(a => a.HasFlag())
                        .Select(eachDayData =>
                        {
                            CalculationDayFlagInfo flag = new CalculationDayFlagInfo();
                            flag.Flags = eachDayData.GetCurrentDayFlags();
                            flag.Date = eachDayData.DatePersian;
                            return flag;
                        })
                        .ToArray();
                }
                else
                {
                    return new CalculationDayFlagInfo[0];
                }
            }
        }
    }
}
