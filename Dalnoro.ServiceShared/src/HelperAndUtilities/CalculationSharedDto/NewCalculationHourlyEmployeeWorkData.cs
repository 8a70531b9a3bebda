/*
 * Keeps one employee's data for an hourly calculation run: employee details, year specs, monthly
 * and date parameters, the current navigation state, and two fixed arrays of day records. The
 * first array holds the days of the interval, and the second holds borrowed days that follow it.
 * The navigation methods treat both arrays as one ordered line, FirstDayOfProcess, then
 * in-interval indexes 0..n-1, then after-interval indexes 0..m-1, then LastDayOfProcess, and
 * return new NewCalculationDayPositionInfo values without changing their arguments. SetYearSpec
 * must run before any spec lookup, and SetDictionaryByDate must run before SetDayProcessedDataFile
 * can attach data files. Errors and flags are gathered at the employee level here and at the day
 * level from each day record.
 */
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    /// <summary>
    /// Holds one employee's day records as two fixed arrays: in-interval days and borrowed
    /// after-interval days. Positions move between them through NewCalculationDayPositionInfo
    /// places.
    /// </summary>
    public partial class NewCalculationHourlyEmployeeWorkData
    {
        /// <summary>
        /// Filled by the error-only constructor and by AddError. HasEmployeeLevelError and
        /// EmployeeSystemLevelErrors read it.
        /// </summary>
        private readonly List<CalculationProcessErrors> _employeeLevelError = new List<CalculationProcessErrors>();
        /// <summary>
        /// The 50 is only an initial capacity. The list grows past it when more flags are added.
        /// </summary>
        private readonly List<CalculationProcessFlags> _employeeLevelFlags = new List<CalculationProcessFlags>(50);

        //Calculation Day Work Data
        private int[] _calculationIndexesFromMonthStart;
        /// <summary>
        /// Read by GetInIntervalDataBaseOnCalculationIntervalIndex as a map from a calculation
        /// index to an in-interval index, so each value must be a valid index into the in-interval
        /// array.
        /// </summary>
        private int[] _calculationIndexesInInterval;
        /// <summary>
        /// Only stored and returned by its property here. No method shown reads it.
        /// </summary>
        private int[] _allDayIndexesInInterval;
        /// <summary>
        /// Only stored and returned by its property. Nothing shown here branches on it.
        /// </summary>
        private bool _allDaysNotEmployee;

        /// <summary>
        /// Error-only instance. The day arrays and CurrentStates are left null, so day navigation
        /// must not be used on it.
        /// </summary>
        public NewCalculationHourlyEmployeeWorkData(CalculationProcessErrors error)
        {
            // After this constructor HasEmployeeLevelError is true. HasDayRelatedError is false
            // and DayErrors and DayFlags are empty, because the in-interval array is null.
            _employeeLevelError.Add(error);
        }

        /// <summary>
        /// The array sizes are fixed here. Entries start as null until SetInIntervalData or
        /// SetAfterIntervalData fills them.
        /// </summary>
        public NewCalculationHourlyEmployeeWorkData(int inIntervalCount, int afterIntervalCount)
        {
            // These lists are already created by their field initializers. Assigning them again
            // here replaces them with new empty lists.
            _employeeLevelError = new List<CalculationProcessErrors>();
            _employeeLevelFlags = new List<CalculationProcessFlags>(50);
            // A count of zero gives an empty array, not null. The count methods then return 0, and
            // FindInIntervalIndexBaseOnDate cannot be used.
            _inIntervalData = new NewCalculationHourlyDayRelatedDataInInterval[inIntervalCount];
            // With a zero after-interval count, GetRealNextDay goes straight from the last
            // in-interval day to LastDayOfProcess, and FindIndexLocationBaseOnInIntervalIndex maps
            // every index at or past n to LastDayOfProcess.
            _afterIntervalData = new NewCalculationHourlyDayRelatedDataAfterInterval[afterIntervalCount];
            // CurrentStates is created here, so CurrentDayWorkData and PreviousDayWorkData can
            // read its positions on any instance built with this constructor.
            CurrentStates = new NewCalculationHourlyCurrentStateParameters();
        }

        /// <summary>
        /// Only stored and returned. No method shown uses these indexes.
        /// </summary>
        public int[] CalculationIndexesFromMonthStart
        {
            get { return _calculationIndexesFromMonthStart; }
            set { _calculationIndexesFromMonthStart = value; }
        }

        /// <summary>
        /// The values must stay within the in-interval array, because
        /// GetInIntervalDataBaseOnCalculationIntervalIndex uses them directly as array indexes.
        /// </summary>
        public int[] CalculationIndexesInInterval
        {
            get { return _calculationIndexesInInterval; }
            set { _calculationIndexesInInterval = value; }
        }

        public int[] AllDayIndexesInInterval
        {
            get { return _allDayIndexesInInterval; }
            set { _allDayIndexesInInterval = value; }
        }

        public bool AllDaysNotEmployee
        {
            get { return _allDaysNotEmployee; }
            set { _allDaysNotEmployee = value; }
        }

        //Employee Info
        private long _employeeNumber;

        public long EmployeeNumber
        {
            get { return _employeeNumber; }
            set { _employeeNumber = value; }
        }

        private NewCalculationHourlyEmployeeInfo _employee;

        public NewCalculationHourlyEmployeeInfo Employee
        {
            get { return _employee; }
            set { _employee = value; }
        }

        /// <summary>
        /// Stays null until SetYearSpec runs. Enumerable.FirstOrDefault and Where throw on a null
        /// source, so every spec lookup and SpecCodeNValue property needs SetYearSpec first.
        /// </summary>
        private NewEmpYearSpecStandardFormat[] _empYearSpecs;

        public void SetYearSpec(List<NewEmpYearSpecStandardFormat> empYearSpecs)
        {
            // Null and empty input both become an empty array, so the lookups below never see null
            // after this call.
            if (empYearSpecs != null)
            {
                if (empYearSpecs.Any())
                {
                    // ToArray copies the list into a new array. Adding to or removing from the
                    // caller's list later does not change what the lookups see.
                    _empYearSpecs = empYearSpecs.ToArray();
                    return;
                }
            }
            _empYearSpecs = new NewEmpYearSpecStandardFormat[0];
        }
        public NewEmpYearSpecStandardFormat GetEmpYearSpec(int specCode)
        {
            // Returns the first spec with the code, or null. The SpecCodeNValue properties turn
            // null into 0.
            return _empYearSpecs.FirstOrDefault(cc => cc.SpecCode == specCode);
        }
        /// <summary>
        /// Returns a new list of every spec for that year and month, in array order. It is empty
        /// when none match, never null, once SetYearSpec has run.
        /// </summary>
        public List<NewEmpYearSpecStandardFormat> GetEmpYearSpec(int year, int month)
        {
            return _empYearSpecs.Where(cc => cc.Year == year && cc.Month == month).ToList();
        }
        /// <summary>
        /// If several specs share code 1, for example one for each month, both the getter and the
        /// setter act on the first one in array order only.
        /// </summary>
        public int SpecCode1Value
        {
            get
            {
                var spec = GetEmpYearSpec(1);
                if (spec == null) return 0;
                return spec.SpecCodeValue;
            }
            set
            {
                // Setting a code that has no spec does nothing. No spec is created, so the getter
                // still returns 0 afterwards.
                var spec = GetEmpYearSpec(1);
                if (spec != null)
                {
                    spec.SpecCodeValue = value;
                }
            }
        }

        /// <summary>
        /// Codes 2 through 10 follow the same pattern as code 1: a missing spec reads as 0, and a
        /// write to it is dropped.
        /// </summary>
        public int SpecCode2Value
        {
            get
            {
                var spec = GetEmpYearSpec(2);
                if (spec != null)
                {
                    return spec.SpecCodeValue;
                }
                return 0;
            }
            set
            {
                var spec = GetEmpYearSpec(2);
                if (spec != null)
                {
                    spec.SpecCodeValue = value;
                }
            }
        }

        public int SpecCode3Value
        {
            get
            {
                var spec = GetEmpYearSpec(3);
                if (spec != null)
                {
                    return spec.SpecCodeValue;
                }
                return 0;
            }
            set
            {
                var spec = GetEmpYearSpec(3);
                if (spec != null)
                {
                    spec.SpecCodeValue = value;
                }
            }
        }

        public int SpecCode4Value
        {
            get
            {
                var spec = GetEmpYearSpec(4);
                if (spec != null)
                {
                    return spec.SpecCodeValue;
                }
                return 0;
            }
            set
            {
                var spec = GetEmpYearSpec(4);
                if (spec != null)
                {
                    spec.SpecCodeValue = value;
                }
            }
        }
        
        public int SpecCode5Value
        {
            get
            {
                var spec = GetEmpYearSpec(5);
                if (spec != null)
                {
                    return spec.SpecCodeValue;
                }
                return 0;
            }
            set
            {
                var spec = GetEmpYearSpec(5);
                if (spec != null)
                {
                    spec.SpecCodeValue = value;
                }
            }
        }

        public int SpecCode6Value
        {
            get
            {
                var spec = GetEmpYearSpec(6);
                if (spec != null)
                {
                    return spec.SpecCodeValue;
                }
                return 0;
            }
            set
            {
                var spec = GetEmpYearSpec(6);
                if (spec != null)
                {
                    spec.SpecCodeValue = value;
                }
            }
        }

        public int SpecCode7Value
        {
            get
            {
                var spec = GetEmpYearSpec(7);
                if (spec != null)
                {
                    return spec.SpecCodeValue;
                }
                return 0;
            }
            set
            {
                var spec = GetEmpYearSpec(7);
                if (spec != null)
                {
                    spec.SpecCodeValue = value;
                }
            }
        }

        public int SpecCode8Value
        {
            get
            {
                var spec = GetEmpYearSpec(8);
                if (spec != null)
                {
                    return spec.SpecCodeValue;
                }
                return 0;
            }
            set
            {
                var spec = GetEmpYearSpec(8);
                if (spec != null)
                {
                    spec.SpecCodeValue = value;
                }
            }
        }

        public int SpecCode9Value
        {
            get
            {
                var spec = GetEmpYearSpec(9);
                if (spec != null)
                {
                    return spec.SpecCodeValue;
                }
                return 0;
            }
            set
            {
                var spec = GetEmpYearSpec(9);
                if (spec != null)
                {
                    spec.SpecCodeValue = value;
                }
            }
        }

        public int SpecCode10Value
        {
            get
            {
                var spec = GetEmpYearSpec(10);
                if (spec != null)
                {
                    return spec.SpecCodeValue;
                }
                return 0;
            }
            set
            {
                var spec = GetEmpYearSpec(10);
                if (spec != null)
                {
                    spec.SpecCodeValue = value;
                }
            }
        }

        //Employee Monthly Work Parameters
        private NewCalculationHourlyMonthlyWorkParameter _monthlyWorkParameter;

        /// <summary>
        /// Only stored and returned here. No calculation in this class reads it.
        /// </summary>
        public NewCalculationHourlyMonthlyWorkParameter MonthlyWorkParameter
        {
            get { return _monthlyWorkParameter; }
            set { _monthlyWorkParameter = value; }
        }

        //Employee Current State Parameters
        private NewCalculationHourlyCurrentStateParameters _currentStates;

        /// <summary>
        /// The setter accepts null. CurrentDayWorkData and PreviousDayWorkData dereference
        /// CurrentStates without a check, so a null here makes them throw.
        /// </summary>
        public NewCalculationHourlyCurrentStateParameters CurrentStates
        {
            get { return _currentStates; }
            set { _currentStates = value; }
        }

        //Date Related Data
        private NewCalculationHourlyDateInfo _dateInfo;

        /// <summary>
        /// Only stored and returned here. The date lookups below use each day record's DatePersian
        /// instead.
        /// </summary>
        public NewCalculationHourlyDateInfo DateInfo
        {
            get { return _dateInfo; }
            set { _dateInfo = value; }
        }

        //Day Related per day data
        private readonly NewCalculationHourlyDayRelatedDataInInterval[] _inIntervalData;
        /// <summary>
        /// Readonly fixes only the array references and their lengths. Entries are still replaced
        /// through SetInIntervalData and SetAfterIntervalData.
        /// </summary>
        private readonly NewCalculationHourlyDayRelatedDataAfterInterval[] _afterIntervalData;

        public void SetInIntervalData(NewCalculationHourlyDayRelatedDataInInterval data, int index)
        {
            // Overwrites any earlier entry at that index. An index outside 0..length-1 throws
            // IndexOutOfRangeException.
            _inIntervalData[index] = data;
        }

        public void SetAfterIntervalData(NewCalculationHourlyDayRelatedDataAfterInterval data, int index)
        {
            _afterIntervalData[index] = data;
        }

        public NewCalculationHourlyDayRelatedDataInInterval GetInIntervalData(int i)
        {
            // Returns null for a slot that was never set. Callers that read members of the result
            // need every slot filled.
            return _inIntervalData[i];
        }

        public NewCalculationHourlyDayRelatedDataAfterInterval GetAfterIntervalData(int i)
        {
            return _afterIntervalData[i];
        }

        public NewCalculationHourlyDayRelatedDataInInterval GetInIntervalDataBaseOnCalculationIntervalIndex(int i)
        {
            // Two-step lookup. The calculation index selects an entry of
            // CalculationIndexesInInterval, which is then used as the in-interval index.
            return GetInIntervalData(_calculationIndexesInInterval[i]);
        }

        public NewCalculationHourlyDayRelatedDataInInterval[] GetAllIntervalData()
        {
            // Returns the internal array itself, so writing into the returned array changes this
            // object's day records.
            return _inIntervalData;
        }

        public int GetInIntervalDataCount()
        {
            var arr = _inIntervalData;
            // The null check covers the error-only constructor, which leaves both arrays null.
            return arr == null ? 0 : arr.Length;
        }

        public int GetAfterIntervalDataCount()
        {
            var arr = _afterIntervalData;
            return arr == null ? 0 : arr.Length;
        }

        /// <summary>
        /// There is no null check here, unlike the count methods, so this needs an instance whose
        /// arrays were created.
        /// </summary>
        public bool IsIndexValidForInInterval(int currentDayIndex)
        {
            // This checks only the in-interval array, not the after-interval array.
            if (currentDayIndex >= 0 && currentDayIndex < _inIntervalData.Length)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Mirrors IsIndexValidForInInterval for the after-interval array, with the same need for a
        /// non-null array.
        /// </summary>
        public bool IsIndexValidForAfterInterval(int currentDayIndex)
        {
            if (currentDayIndex >= 0 && currentDayIndex < _afterIntervalData.Length)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The position indexes only the in-interval array, so DayPosition must hold an in-interval
        /// index. A value outside the array throws instead of returning null.
        /// </summary>
        public NewCalculationHourlyDayRelatedDataInInterval CurrentDayWorkData
        {
            get
            {
                // Null when no current day has been chosen. Callers must handle a null result.
                var pos = CurrentStates.DayPosition;

                if (pos == null)
                    return null;

                return GetInIntervalData(pos.Value);
            }
        }

        /// <summary>
        /// Works the same way as CurrentDayWorkData, using PreviousDayPosition. A null position
        /// gives null, and any other value must be a valid in-interval index.
        /// </summary>
        public NewCalculationHourlyDayRelatedDataInInterval PreviousDayWorkData
        {
            get
            {
                var pos = CurrentStates.PreviousDayPosition;
                if (pos == null)
                    return null;

                return GetInIntervalData(pos.Value);
            }
        }

        /// <summary>
        /// Steps one place forward along the combined order. With 30 in-interval days and 2
        /// after-interval days, in-interval 29 goes to after-interval 0, and after-interval 1 goes
        /// to LastDayOfProcess. A LastDayOfProcess input matches no case and comes back with the
        /// defaults of a new position.
        /// </summary>
        public NewCalculationDayPositionInfo GetRealNextDay(NewCalculationDayPositionInfo currentPosition)
        {
            var ret = new NewCalculationDayPositionInfo();
            var currentIndex = currentPosition.DayIndex;
            var newIndex = currentIndex + 1;
            var pos = currentPosition.DayPlaceEnumeration;

            switch (pos)
            {
                case CalculationDayPlaceEnumeration.FirstDayOfProcess:
                    // From FirstDayOfProcess the next day is in-interval index 0, which is the
                    // default of LocalIndex.
                    ret.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InIntervalData;
                    break;
                case CalculationDayPlaceEnumeration.InIntervalData:
                    // An out-of-range index leaves the returned position at its defaults instead
                    // of moving.
                    if (IsIndexValidForInInterval(currentIndex))
                    {
                        //Inner Days 
                        if (newIndex < _inIntervalData.Length)
                        {
                            ret.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InIntervalData;
                            ret.DayIndex = newIndex;
                        }
                        else
                        //Borrowed Days
                        if (_afterIntervalData.Any())
                        {
                            ret.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InAfterIntervalData;
                            ret.DayIndex = 0;
                        }
                        else
                        //In but no last borrowed days
                        {
                            ret.DayPlaceEnumeration = CalculationDayPlaceEnumeration.LastDayOfProcess;
                        }

                    }
                    break;
                case CalculationDayPlaceEnumeration.InAfterIntervalData:
                    if (IsIndexValidForAfterInterval(currentIndex))
                    {
                        if (newIndex < _afterIntervalData.Length)
                        {
                            ret.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InAfterIntervalData;
                            ret.DayIndex = newIndex;
                        }
                        else
                        {
                            ret.DayPlaceEnumeration = CalculationDayPlaceEnumeration.LastDayOfProcess;
                        }

                    }
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Steps one place back along the same order GetRealNextDay uses. A LastDayOfProcess input
        /// matches no case and comes back with the defaults of a new position, not the last
        /// borrowed day. An out-of-range index also gives the defaults.
        /// </summary>
        public NewCalculationDayPositionInfo GetRealPreviousDay(NewCalculationDayPositionInfo currentPosition)
        {
            var ret = new NewCalculationDayPositionInfo();
            var currentIndex = currentPosition.DayIndex;
            var newIndex = currentIndex - 1;
            var pos = currentPosition.DayPlaceEnumeration;

            switch (pos)
            {
                case CalculationDayPlaceEnumeration.FirstDayOfProcess:
                    // FirstDayOfProcess has no earlier day, so it returns itself.
                    ret.DayPlaceEnumeration = CalculationDayPlaceEnumeration.FirstDayOfProcess;
                    break;
                case CalculationDayPlaceEnumeration.InIntervalData:
                    if (IsIndexValidForInInterval(currentIndex))
                    {
                        //Inner Days 
                        if (newIndex >= 0)
                        {
                            ret.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InIntervalData;
                            ret.DayIndex = newIndex;
                        }
                        else
                        {
                            //first day of month
                            ret.DayPlaceEnumeration = CalculationDayPlaceEnumeration.FirstDayOfProcess;
                        }

                    }
                    break;
                case CalculationDayPlaceEnumeration.InAfterIntervalData:
                    if (IsIndexValidForAfterInterval(currentIndex))
                    {
                        if (newIndex >= 0)
                        {
                            ret.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InAfterIntervalData;
                            ret.DayIndex = newIndex;
                        }
                        else
                        {
                            //last day of month
                            ret.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InIntervalData;
                            // Stepping back from after-interval day 0 lands on the last
                            // in-interval day. With 30 in-interval days that is index 29.
                            ret.DayIndex = _inIntervalData.Length - 1;
                        }

                    }
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Converts one combined index to a place. With n in-interval days and m after-interval
        /// days: below 0 is FirstDayOfProcess, 0..n-1 is in-interval, n..n+m-1 is after-interval,
        /// and n+m or more is LastDayOfProcess. With n = 30 and m = 2, index 32 gives
        /// LastDayOfProcess.
        /// </summary>
        public NewCalculationDayPositionInfo FindIndexLocationBaseOnInIntervalIndex(int indexOfDay)
        {
            var ret = new NewCalculationDayPositionInfo();
            if (indexOfDay < 0)
            {
                // Any negative index means the day before the process start, not an in-interval
                // day.
                ret.DayPlaceEnumeration = CalculationDayPlaceEnumeration.FirstDayOfProcess;
            }
            else
            {
                if (indexOfDay < _inIntervalData.Length)
                {
                    ret.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InIntervalData;
                    ret.DayIndex = indexOfDay;
                }
                else
                {
                    if (_afterIntervalData.Any())
                    {
                        // Indexes past the in-interval array continue into the after-interval
                        // array. With 30 in-interval days, index 31 becomes after-interval index
                        // 1.
                        var afterDayIndex = indexOfDay - _inIntervalData.Length;
                        if (afterDayIndex < _afterIntervalData.Length)
                        {
                            ret.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InAfterIntervalData;
                            ret.DayIndex = afterDayIndex;
                        }
                        else
                        {
                            ret.DayPlaceEnumeration = CalculationDayPlaceEnumeration.LastDayOfProcess;
                        }
                    }
                    else
                    {
                        // With no borrowed days, every index at or past the in-interval length is
                        // LastDayOfProcess.
                        ret.DayPlaceEnumeration = CalculationDayPlaceEnumeration.LastDayOfProcess;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Valid after-interval indexes come back unchanged. Any other index is shifted by n and
        /// resolved through the combined numbering, so with n = 30, index -31 becomes -1 and gives
        /// FirstDayOfProcess.
        /// </summary>
        public NewCalculationDayPositionInfo FindIndexLocationBaseOnAfterIntervalIndex(int indexOfDay)
        {
            var ret = new NewCalculationDayPositionInfo();
            if (indexOfDay >= 0)
            {
                if (indexOfDay < _afterIntervalData.Length)
                {
                    ret.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InAfterIntervalData;
                    ret.DayIndex = indexOfDay;
                    return ret;
                }
            }

            // Indexes outside the after-interval array are mapped through the combined in-interval
            // numbering. With 30 in-interval days, -1 becomes in-interval index 29, and 3 past a
            // 3-day after-interval array becomes LastDayOfProcess.
            ret = FindIndexLocationBaseOnInIntervalIndex(_inIntervalData.Length + indexOfDay);
            return ret;
        }

        public NewCalculationDayPositionInfo FindInIntervalIndexBaseOnDate(PersianDateTime dateTimePersian)
        {
            // Place starts as LastDayOfProcess and stays so for any date outside the in-interval
            // range, including dates before the first day.
            var res = new NewCalculationDayPositionInfo() { DayPlaceEnumeration = CalculationDayPlaceEnumeration.LastDayOfProcess };
            // The offset is measured from the date of the first in-interval day, so the array is
            // assumed to hold consecutive days in date order starting at index 0. This throws if
            // the in-interval array is empty.
            var distance = dateTimePersian.Subtract(_inIntervalData[0].DatePersian);
            // The cast drops any fraction of a day. A date three days after the first day gives
            // index 3.
            int index = (int)distance.TotalDays;
            // The cast truncates toward zero, so an offset between minus one and zero days also
            // gives index 0 and passes this check.
            if (IsIndexValidForInInterval(index))
            {
                res.DayIndex = index;
                res.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InIntervalData;
            }
            return res;
        }

        public NewCalculationHourlyDayRelatedDataInInterval FindInIntervalDayWorkDataBaseOnDate(PersianDateTime dateTimePersian)
        {
            // The date is first turned into a position. Any place other than InIntervalData,
            // including dates before the first day, gives null below.
            var res = FindInIntervalIndexBaseOnDate(dateTimePersian);
            if (res.DayPlaceEnumeration != CalculationDayPlaceEnumeration.InIntervalData)
                return null;
            // The result can still be null when the matching in-interval slot was never filled.
            return GetInIntervalData(res.DayIndex);
        }

        /// <summary>
        /// Counts the days between two positions in the combined order and ignores their direction.
        /// A null argument gives 0. A LastDayOfProcess first argument matches no case and gives 0,
        /// as does an InIntervalData or InAfterIntervalData first argument paired with a
        /// LastDayOfProcess second argument.
        /// </summary>
        public int DistanceOfTwoDay(NewCalculationDayPositionInfo firstPosition,
            NewCalculationDayPositionInfo secondPosition)
        {
            if (firstPosition == null || secondPosition == null)
                return 0;

            var dif = 0;
            switch (firstPosition.DayPlaceEnumeration)
            {
                case CalculationDayPlaceEnumeration.FirstDayOfProcess:
                    // FirstDayOfProcess sits one day before in-interval index 0, so in-interval
                    // index 2 gives 3. Other places give 1.
                    dif = 1;
                    switch (secondPosition.DayPlaceEnumeration)
                    {
                        case CalculationDayPlaceEnumeration.InIntervalData:
                            dif = secondPosition.DayIndex + 1;
                            break;
                        case CalculationDayPlaceEnumeration.InAfterIntervalData:
                            // Counts the step from FirstDayOfProcess to in-interval 0, all n
                            // in-interval days, then the after-interval index. With n = 30 and
                            // after-interval index 1, that is 1 + 30 + 1 = 32.
                            dif = secondPosition.DayIndex + GetInIntervalDataCount() + 1;
                            break;
                    }
                    break;
                case CalculationDayPlaceEnumeration.InIntervalData:
                    switch (secondPosition.DayPlaceEnumeration)
                    {
                        case CalculationDayPlaceEnumeration.FirstDayOfProcess:
                            // Mixed places are resolved by swapping the arguments so that one
                            // branch handles each pair.
                            dif = DistanceOfTwoDay(secondPosition, firstPosition);
                            break;
                        case CalculationDayPlaceEnumeration.InIntervalData:
                            // Inside one array the distance has no direction. Days 5 and 2 give 3
                            // either way.
                            dif = Math.Abs(firstPosition.DayIndex - secondPosition.DayIndex);
                            break;
                        case CalculationDayPlaceEnumeration.InAfterIntervalData:
                            // Crossing from the in-interval array into the after-interval array.
                            // With 30 in-interval days, day 28 to after-interval day 1 gives 1 +
                            // (30 - 28) = 3. The in-interval position is expected to be the
                            // earlier day.
                            dif = secondPosition.DayIndex + (GetInIntervalDataCount() - firstPosition.DayIndex);
                            break;
                    }
                    break;
                case CalculationDayPlaceEnumeration.InAfterIntervalData:
                    switch (secondPosition.DayPlaceEnumeration)
                    {
                        case CalculationDayPlaceEnumeration.FirstDayOfProcess:
                            // The swapped call enters the FirstDayOfProcess branch, which handles
                            // this pair directly, so the recursion stops after one step.
                            dif = DistanceOfTwoDay(secondPosition, firstPosition);
                            break;
                        case CalculationDayPlaceEnumeration.InIntervalData:
                            // The swapped call enters the InIntervalData-to-InAfterIntervalData
                            // case. With n = 30, after-interval 0 and in-interval 29 give 0 + (30
                            // - 29) = 1.
                            dif = DistanceOfTwoDay(secondPosition, firstPosition);
                            break;
                        case CalculationDayPlaceEnumeration.InAfterIntervalData:
                            // Both positions lie in the borrowed days. After-interval 0 and 2 give
                            // 2 in either order.
                            dif = Math.Abs(firstPosition.DayIndex - secondPosition.DayIndex);
                            break;
                    }
                    break;
            }
            return dif;
        }

        //Data Cash
        private Dictionary<int, int> _dayRelatedDataKeyedDictionary;

        /// <summary>
        /// Builds the date-to-index map that SetDayProcessedDataFile uses. Every in-interval slot
        /// must be filled first, because each entry's DatePersian is read. Two days with the same
        /// short date would make Add throw.
        /// </summary>
        public void SetDictionaryByDate()
        {
            if (_inIntervalData != null)
            {
                if (_dayRelatedDataKeyedDictionary == null)
                {
                    _dayRelatedDataKeyedDictionary = new Dictionary<int, int>();
                }
                for (var i = 0; i < _inIntervalData.Length; i++)
                {
                    // Days are keyed by their short integer date. Dictionary.Add throws on a
                    // duplicate date, so calling this twice without ClearDictionaryByDate in
                    // between throws, because the dictionary is kept.
                    _dayRelatedDataKeyedDictionary.Add(_inIntervalData[i].DatePersian.ToShortDateInt(), i);
                }
            }
        }

        /// <summary>
        /// The date must be in the same short integer form that ToShortDateInt produces for the
        /// keys. A matching call replaces that day's DataFilesP.
        /// </summary>
        public void SetDayProcessedDataFile(int datePersian, NewCalculationDataFileInfo[] dataFileP)
        {
            if (_dayRelatedDataKeyedDictionary != null)
            {
                // A date not in the interval, or a call made before SetDictionaryByDate, is
                // silently ignored.
                if (_dayRelatedDataKeyedDictionary.ContainsKey(datePersian))
                {
                    _inIntervalData[_dayRelatedDataKeyedDictionary[datePersian]].DataFilesP = dataFileP;
                }
            }
        }

        /// <summary>
        /// After entries are dropped, SetDayProcessedDataFile ignores every call until
        /// SetDictionaryByDate builds the map again.
        /// </summary>
        public void ClearDictionaryByDate()
        {
            if (_dayRelatedDataKeyedDictionary != null)
            {
                // The dictionary is set to null only when it holds entries. An empty dictionary is
                // kept for reuse.
                if (_dayRelatedDataKeyedDictionary.Any())
                {
                    _dayRelatedDataKeyedDictionary.Clear();
                    _dayRelatedDataKeyedDictionary = null;
                }
            }
        }

        //Employee Related Cash Data
        private ParamFileMonthlyInfo _paramFileMonthlyInEndDate;

        /// <summary>
        /// This value and the yearly and branch values below are only stored and returned here for
        /// other code to read.
        /// </summary>
        public ParamFileMonthlyInfo ParamFileMonthlyInEndDate
        {
            get { return _paramFileMonthlyInEndDate; }
            set { _paramFileMonthlyInEndDate = value; }
        }

        private ParamFileYearlyInfo _paramFileYearlyInEndDate;

        public ParamFileYearlyInfo ParamFileYearlyInEndDate
        {
            get { return _paramFileYearlyInEndDate; }
            set { _paramFileYearlyInEndDate = value; }
        }

        private BranchConfigInfo _systemBranchConfig;

        public BranchConfigInfo SystemBranchConfig
        {
            get { return _systemBranchConfig; }
            set { _systemBranchConfig = value; }
        }

        //ErrorHandling
        public bool HasEmployeeLevelError => _employeeLevelError.Any();

        /// <summary>
        /// Calls HasError on every entry, so all in-interval slots must be filled when the array
        /// exists.
        /// </summary>
        public bool HasDayRelatedError
        {
            get
            {
                // A null in-interval array counts as no day errors.
                if (_inIntervalData != null)
                    return _inIntervalData.Any(cc => cc.HasError());
                return false;
            }
        }

        /// <summary>
        /// Employee-level errors are checked first. The day records are scanned only when that list
        /// is empty.
        /// </summary>
        public bool HasError => HasEmployeeLevelError || HasDayRelatedError;

        public void AddError(CalculationProcessErrors processError)
        {
            _employeeLevelError.Add(processError);
        }

        /// <summary>
        /// Each read builds a new array, in the order the errors were added.
        /// </summary>
        public OperationResultStatus[] EmployeeSystemLevelErrors
        {
            get
            {
                var retVal = new List<OperationResultStatus>();
                foreach (var item in _employeeLevelError)
                {
                    // Each employee-level error is cast directly to OperationResultStatus.
                    retVal.Add((OperationResultStatus)item);
                }
                return retVal.ToArray();
            }
        }

        /// <summary>
        /// Each read builds a new array. Every slot must be filled, because HasError is called on
        /// each entry.
        /// </summary>
        public NewCalculationDayErrorInfo[] DayErrors
        {
            get
            {
                if (_inIntervalData != null)
                {

                    // Only days with a program error appear, in array order.
                    return _inIntervalData.Where(cc => cc.HasError()).Select(cc => new NewCalculationDayErrorInfo()
                    {
                        Errors = cc.DaySystemLevelErrors,
                        Date = cc.DatePersian
                    }).ToArray();
                }
                return new NewCalculationDayErrorInfo[0];
            }
        }

        //Else
        public void AddFlag(CalculationProcessFlags processFlags)
        {
            // Duplicates are kept. HasFlag only checks for presence.
            _employeeLevelFlags.Add(processFlags);
        }

        /// <summary>
        /// ToArray returns a copy, so changing the returned array does not change the stored flags.
        /// </summary>
        public CalculationProcessFlags[] GetFlags()
        {
            return _employeeLevelFlags.ToArray();
        }

        /// <summary>
        /// A linear search of the flag list, true when the flag was added at least once.
        /// </summary>
        public bool HasFlag(CalculationProcessFlags flag)
        {
            return _employeeLevelFlags.Contains(flag);
        }

        /// <summary>
        /// Each read builds a new array in day order, using each day's own flag list.
        /// </summary>
        public NewCalculationDayFlagInfo[] DayFlags
        {
            get
            {
                if (_inIntervalData != null)
                {

                    // Only days that carry process flags appear. Days without flags are skipped.
                    return _inIntervalData.Where(cc => cc.HasFlag()).Select(cc => new NewCalculationDayFlagInfo()
                    {
                        Flags = cc.GetCurrentDayFlags(),
                        Date = cc.DatePersian
                    }).ToArray();
                }
                return new NewCalculationDayFlagInfo[0];
            }
        }

        //HelpingFunctionsOfSpecialData
        public int SpecCode1ValueShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SpecCode1Value);
        /// <summary>
        /// Each ShowFormat property passes the minute value of its spec through
        /// ConvertMinutesToTimeDuration. A missing spec passes 0.
        /// </summary>
        public int SpecCode2ValueShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SpecCode2Value);
        public int SpecCode3ValueShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SpecCode3Value);
        public int SpecCode4ValueShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SpecCode4Value);
        public int SpecCode5ValueShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SpecCode5Value);
        public int SpecCode6ValueShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SpecCode6Value);
        public int SpecCode7ValueShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SpecCode7Value);
        public int SpecCode8ValueShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SpecCode8Value);
        public int SpecCode9ValueShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SpecCode9Value);
        public int SpecCode10ValueShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SpecCode10Value);
    }
}
