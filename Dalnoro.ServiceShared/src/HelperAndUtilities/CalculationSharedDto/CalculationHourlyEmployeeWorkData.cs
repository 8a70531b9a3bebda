/*
 * Holds one employee's working set for an hourly calculation: per-day data inside the calculation
 * interval and for the days after it, plus employee info, year specs, monthly and current-state
 * parameters, and employee-level errors and flags. The two day arrays are sized once by the
 * constructor and filled slot by slot. A day position pairs a place (before the interval, in it,
 * after it, or not found) with an index. The navigation and lookup methods move positions across
 * the borders between these places. A date-keyed dictionary, built by SetDictionaryByDate and
 * dropped by ClearDictionaryByDate, lets SetDayProcessedDataFile attach data files to an
 * in-interval day by date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public partial class CalculationHourlyEmployeeWorkData
    {
        #region Private Fields

        private int[] _calculationIndexesFromMonthStart;
        private int[] _calculationIndexesInInterval;
        private int[] _allDayIndexesInInterval;
        private bool _allDaysNotEmployee;
        private int _employeeNumber;
        /// <summary>
        /// Initialized at the field so the single-error constructor can add to it without
        /// allocating it first.
        /// </summary>
        private List<CalculationProcessErrors> _employeeSystemLevelErrors = new List<CalculationProcessErrors>();
        /// <summary>
        /// Five is only the initial capacity; the list grows past it as needed.
        /// </summary>
        private List<CalculationProcessFlags> _flags = new List<CalculationProcessFlags>(5);
        private CalculationHourlyEmployeeInfo _employee;
        private EmpYearSpecStandardFormat[] _empYearSpecs;
        private CalculationHourlyMonthlyWorkParameter _monthlyWorkParameter;
        private CalculationHourlyCurrentStateParameters _currentState;
        private CalculationHourlyDateInfo _dateInfo;
        private readonly CalculationHourlyDayRelatedDataInInterval[] _inIntervalData;
        private readonly CalculationHourlyDayRelatedDataAfterInterval[] _afterIntervalData;
        private Dictionary<int, int> _dayPersianIndexDictionary;
        private ParamFileMonthlyInfo _paramFileMonthlyInEndDate;
        private ParamFileYearlyInfo _paramFileYearlyInEndDate;
        private BranchConfigInfo _systemBranchConfig;

        #endregion

        #region Constructors

        /// <summary>
        /// This constructor assigns neither day array nor CurrentStates, so all three stay null.
        /// The count, error and flag members check for null or use null-conditional access. The
        /// position, index-validation and current-day members need the other constructor.
        /// </summary>
        public CalculationHourlyEmployeeWorkData(CalculationProcessErrors error)
        {
            _employeeSystemLevelErrors.Add(error);
        }

        /// <summary>
        /// Both arrays start with every slot null. They are filled through SetInIntervalData and
        /// SetAfterIntervalData, and their lengths never change afterwards because the fields are
        /// readonly. CurrentStates gets a fresh object so CurrentDayWorkData and
        /// PreviousDayWorkData can read its indexes straight away.
        /// </summary>
        public CalculationHourlyEmployeeWorkData(int inIntervalCount,int afterIntervalCount)
        {
            _employeeSystemLevelErrors = new List<CalculationProcessErrors>();
            _flags = new List<CalculationProcessFlags>(5);
            _inIntervalData = new CalculationHourlyDayRelatedDataInInterval[inIntervalCount];
            _afterIntervalData = new CalculationHourlyDayRelatedDataAfterInterval[afterIntervalCount];
            CurrentStates = new CalculationHourlyCurrentStateParameters();

        }
        #endregion

        #region Properties

        public int[] CalculationIndexesFromMonthStart
        {
            set { _calculationIndexesFromMonthStart = value; }
            get { return _calculationIndexesFromMonthStart; }
        }

        public int[] CalculationIndexesInInterval
        {
            set { _calculationIndexesInInterval = value; }
            get { return _calculationIndexesInInterval; }
        }

        public int[] AllDayIndexesInInterval
        {
            set { _allDayIndexesInInterval = value; }
            get { return _allDayIndexesInInterval; }
        }

        public bool AllDaysNotEmployee
        {
            set { _allDaysNotEmployee = value; }
            get { return _allDaysNotEmployee; }
        }

        public int EmployeeNumber
        {
            set { _employeeNumber = value; }
            get { return _employeeNumber; }
        }

        public CalculationHourlyEmployeeInfo Employee
        {
            set { _employee = value; }
            get { return _employee; }
        }

        /// <summary>
        /// Must be called before GetEmpYearSpec or any SpecCodeNValue property, because those read
        /// _empYearSpecs directly. A null or empty list becomes an empty array, so later lookups
        /// find nothing instead of reading a null field. ToArray copies the list, so adding or
        /// removing items in the caller's list afterwards does not change what is held here.
        /// </summary>
        public void SetYearSpec(List<EmpYearSpecStandardFormat> empYearSpecs)
        {
            if (empYearSpecs != null && empYearSpecs.Any())
            {
                _empYearSpecs = empYearSpecs.ToArray();
            }
            else
            {
                _empYearSpecs = new EmpYearSpecStandardFormat[0];
            }
        }

        /// <summary>
        /// Matches on SpecCode alone, ignoring Year and Month. When several entries share a code,
        /// the first one in array order wins. With no match it returns the type's default.
        /// </summary>
        public EmpYearSpecStandardFormat GetEmpYearSpec(int specCode)
        {
            return _empYearSpecs.FirstOrDefault(cee => cee.SpecCode == specCode);
        }

        /// <summary>
        /// Filters on both year and month. It returns an empty list, never null, when nothing
        /// matches.
        /// </summary>
        public List<EmpYearSpecStandardFormat> GetEmpYearSpec(int year,int month)
        {
            return _empYearSpecs.Where(cee => cee.Year == year && cee.Month == month).ToList();
        }

        /// <summary>
        /// This property and SpecCode2Value through SpecCode10Value share one pattern. The getter
        /// returns 0 when no spec with that code exists, so a missing spec reads the same as a spec
        /// holding 0. The setter only writes into an entry GetEmpYearSpec finds; it never creates
        /// one, so with no entry the assignment does nothing.
        /// </summary>
        public int SpecCode1Value
        {
            get
            {
                var specData = GetEmpYearSpec(1);
                if (specData == null)
                    return 0;
                return specData.SpecCodeValue;
            }
            set
            {
                var specData = GetEmpYearSpec(1);
                if (specData != null)
                    specData.SpecCodeValue = value;
            }
        }

        /// <summary>
        /// Same lookup as SpecCode1Value, with spec code 2.
        /// </summary>
        public int SpecCode2Value
        {
            get
            {
                var specData = GetEmpYearSpec(2);
                if (specData != null)
                    return specData.SpecCodeValue;
                return 0;
            }
            set
            {
                var specData = GetEmpYearSpec(2);
                if (specData != null)
                    specData.SpecCodeValue = value;
            }
        }

        public int SpecCode3Value
        {
            get
            {
                var specData = GetEmpYearSpec(3);
                if (specData != null)
                    return specData.SpecCodeValue;
                return 0;
            }
            set
            {
                var specData = GetEmpYearSpec(3);
                if (specData != null)
                    specData.SpecCodeValue = value;
            }
        }

        public int SpecCode4Value
        {
            get
            {
                var specData = GetEmpYearSpec(4);
                if (specData != null)
                    return specData.SpecCodeValue;
                return 0;
            }
            set
            {
                var specData = GetEmpYearSpec(4);
                if (specData != null)
                    specData.SpecCodeValue = value;
            }
        }

        public int SpecCode5Value
        {
            get
            {
                var specData = GetEmpYearSpec(5);
                if (specData != null)
                    return specData.SpecCodeValue;
                return 0;
            }
            set
            {
                var specData = GetEmpYearSpec(5);
                if (specData != null)
                    specData.SpecCodeValue = value;
            }
        }

        public int SpecCode6Value
        {
            get
            {
                var specData = GetEmpYearSpec(6);
                if (specData != null)
                    return specData.SpecCodeValue;
                return 0;
            }
            set
            {
                var specData = GetEmpYearSpec(6);
                if (specData != null)
                    specData.SpecCodeValue = value;
            }
        }

        public int SpecCode7Value
        {
            get
            {
                var specData = GetEmpYearSpec(7);
                if (specData != null)
                    return specData.SpecCodeValue;
                return 0;
            }
            set
            {
                var specData = GetEmpYearSpec(7);
                if (specData != null)
                    specData.SpecCodeValue = value;
            }
        }

        public int SpecCode8Value
        {
            get
            {
                var specData = GetEmpYearSpec(8);
                if (specData != null)
                    return specData.SpecCodeValue;
                return 0;
            }
            set
            {
                var specData = GetEmpYearSpec(8);
                if (specData != null)
                    specData.SpecCodeValue = value;
            }
        }

        public int SpecCode9Value
        {
            get
            {
                var specData = GetEmpYearSpec(9);
                if (specData != null)
                    return specData.SpecCodeValue;
                return 0;
            }
            set
            {
                var specData = GetEmpYearSpec(9);
                if (specData != null)
                    specData.SpecCodeValue = value;
            }
        }

        /// <summary>
        /// Same lookup as SpecCode1Value, with spec code 10.
        /// </summary>
        public int SpecCode10Value
        {
            get
            {
                var specData = GetEmpYearSpec(10);
                if (specData != null)
                    return specData.SpecCodeValue;
                return 0;
            }
            set
            {

                var specData = GetEmpYearSpec(10);
                if (specData != null)
                    specData.SpecCodeValue = value;
            }
        }


        public CalculationHourlyMonthlyWorkParameter MonthlyWorkParameter
        {
            set { _monthlyWorkParameter = value; }
            get { return _monthlyWorkParameter; }
        }

        public CalculationHourlyCurrentStateParameters CurrentStates
        {
            set { _currentState = value; }
            get { return _currentState; }
        }

        public CalculationHourlyDateInfo DateInfo
        {
            set { _dateInfo = value; }
            get { return _dateInfo; }
        }

        /// <summary>
        /// The index must lie within the inIntervalCount given to the constructor; outside it, the
        /// array assignment throws IndexOutOfRangeException.
        /// </summary>
        public void SetInIntervalData(CalculationHourlyDayRelatedDataInInterval data, int index)
        {
            _inIntervalData[index] = data;
        }

        /// <summary>
        /// The index must lie within the afterIntervalCount given to the constructor.
        /// </summary>
        public void SetAfterIntervalData(CalculationHourlyDayRelatedDataAfterInterval data, int index)
        {
            _afterIntervalData[index] = data;
        }

        public CalculationHourlyDayRelatedDataInInterval GetInIntervalData(int i)
        {
            return _inIntervalData[i];
        }

        public CalculationHourlyDayRelatedDataAfterInterval GetAfterIntervalData(int i)
        {
            return _afterIntervalData[i];
        }

        /// <summary>
        /// Here i is a position in CalculationIndexesInInterval, not a day index. It is first
        /// mapped through that list. For example, with CalculationIndexesInInterval = {2, 5}, i = 1
        /// returns the in-interval day at slot 5.
        /// </summary>
        public CalculationHourlyDayRelatedDataInInterval
            GetInIntervalDataBaseOnCalculationIntervalIndex(int i)
        {
            var data = CalculationIndexesInInterval[i];
            return GetInIntervalData(data);
        }

        /// <summary>
        /// Returns the internal array itself, so a caller writing into it changes the days held
        /// here.
        /// </summary>
        public CalculationHourlyDayRelatedDataInInterval[] GetAllIntervalData()
        {
            return _inIntervalData;
        }

        /// <summary>
        /// The null-conditional access covers the single-error constructor, where the array was
        /// never created, and yields 0 there.
        /// </summary>
        public int GetInIntervalDataCount()
        {
            var baseOnSetCount = _inIntervalData?.Length;
            return baseOnSetCount.HasValue ? baseOnSetCount.Value : 0;
        }

        public int GetAfterIntervalDataCount()
        {
            var baseOnSetCount = _afterIntervalData?.Length;
            return baseOnSetCount.HasValue ? baseOnSetCount.Value : 0;
        }

        /// <summary>
        /// Valid range is 0 to Length - 1. For a 30-day interval, -1 gives false, 29 gives true and
        /// 30 gives false.
        /// </summary>
        public bool IsIndexValidForInInterval(int currentDayIndex)
        {
            if (currentDayIndex < _inIntervalData.Length)
            {
                return (currentDayIndex < 0) == false;
            }
            return false;
        }

        public bool IsIndexValidForAfterInterval(int currentDayIndex)
        {
            if (currentDayIndex < _afterIntervalData.Length)
            {
                return (currentDayIndex < 0) == false;
            }
            return false;
        }

        /// <summary>
        /// Returns null while CurrentDayCalcIndex has no value. Otherwise the index goes straight
        /// into the in-interval array, not through CalculationIndexesInInterval.
        /// </summary>
        public CalculationHourlyDayRelatedDataInInterval CurrentDayWorkData
        {
            get
            {
                var currentCalcIndex = CurrentStates.CurrentDayCalcIndex;
                if (!currentCalcIndex.HasValue)
                {
                    return null;
                }
                return GetInIntervalData(currentCalcIndex.Value);
            }
        }

        public CalculationHourlyDayRelatedDataInInterval PreviousDayWorkData
        {
            get
            {
                var currentCalcIndex = CurrentStates.PreviousDayCalcIndex;
                if (!currentCalcIndex.HasValue)
                {
                    return null;
                }
                return GetInIntervalData(currentCalcIndex.Value);
            }
        }

        /// <summary>
        /// Moves one day forward across the place borders. For 30 in-interval and 5 after-interval
        /// days: in-interval 29 goes to after-interval 0, after-interval 4 goes to NotFound, and
        /// with no after-interval days in-interval 29 goes to NotFound. An invalid current index,
        /// or a current place of NotFound, matches no branch. The freshly constructed position is
        /// then returned as is.
        /// </summary>
        public CalculationDayPositionInfo GetRealNextDay(CalculationDayPositionInfo currentPosition)
        {
            var nextDayPosition = new CalculationDayPositionInfo();
            var currentIndex = currentPosition.DayIndex;
            var nextIndex = currentIndex + 1;
            var currentPlace = currentPosition.DayPlaceEnumeration;
            switch (currentPlace)
            {
                case CalculationDayPlaceEnumeration.InBeforeIntervalData:
                    // The day after the before-interval place is in-interval day 0.
                    nextDayPosition.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InIntervalData;
                    nextDayPosition.DayIndex = 0;
                    break;
                case CalculationDayPlaceEnumeration.InIntervalData:
                    if (IsIndexValidForInInterval(currentIndex))
                    {
                        if (nextIndex < _inIntervalData.Length)
                        {
                            nextDayPosition.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InIntervalData;
                            nextDayPosition.DayIndex = nextIndex;
                        }
                        else if (_afterIntervalData.Any())
                        {
                            nextDayPosition.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InAfterIntervalData;
                            nextDayPosition.DayIndex = 0;
                        }
                        else
                        {
                            nextDayPosition.DayPlaceEnumeration = CalculationDayPlaceEnumeration.NotFound;
                        }
                    }
                    break;
                case CalculationDayPlaceEnumeration.InAfterIntervalData:
                    if (IsIndexValidForAfterInterval(currentIndex))
                    {
                        if (nextIndex < _afterIntervalData.Length)
                        {
                            nextDayPosition.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InAfterIntervalData;
                            nextDayPosition.DayIndex = nextIndex;
                        }
                        else
                        {
                            nextDayPosition.DayPlaceEnumeration = CalculationDayPlaceEnumeration.NotFound;
                        }
                    }
                    break;

            }
            return nextDayPosition;
        }

        /// <summary>
        /// Moves one day back across the place borders. In-interval 0 becomes InBeforeIntervalData
        /// with no index set. After-interval 0 becomes the last in-interval day; with 30
        /// in-interval days that is index 29. A before-interval position stays before-interval and
        /// does not keep its index. An invalid index, or a current place of NotFound, returns the
        /// new position unchanged.
        /// </summary>
        public CalculationDayPositionInfo GetRealPreviousDay(CalculationDayPositionInfo currentPosition)
        {
            var previousDayPosition = new CalculationDayPositionInfo();
            var currentIndex = currentPosition.DayIndex;
            var previousIndex = currentIndex - 1;
            var currentPlace = currentPosition.DayPlaceEnumeration;
            switch (currentPlace)
            {
                case CalculationDayPlaceEnumeration.InBeforeIntervalData:
                    previousDayPosition.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InBeforeIntervalData;
                    break;
                case CalculationDayPlaceEnumeration.InIntervalData:
                    if (IsIndexValidForInInterval(currentIndex))
                    {
                        if (previousIndex >= 0)
                        {
                            previousDayPosition.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InIntervalData;
                            previousDayPosition.DayIndex = previousIndex;
                        }
                        else
                        {
                            previousDayPosition.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InBeforeIntervalData;
                        }
                    }
                    break;
                case CalculationDayPlaceEnumeration.InAfterIntervalData:
                    if (IsIndexValidForAfterInterval(currentIndex))
                    {
                        if (previousIndex >= 0)
                        {
                            previousDayPosition.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InAfterIntervalData;
                            previousDayPosition.DayIndex = previousIndex;
                        }
                        else
                        {
                            previousDayPosition.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InIntervalData;
                            previousDayPosition.DayIndex =  _inIntervalData.Length - 1;
                        }
                    }
                    break;

            }
            return previousDayPosition;
        }

        /// <summary>
        /// Treats the index as counted from the first in-interval day and running on into the
        /// after-interval days. With 30 in-interval and 5 after-interval days: -1 gives
        /// InBeforeIntervalData with no index, 12 gives in-interval 12, 32 gives after-interval 2,
        /// and 35 gives NotFound.
        /// </summary>
        public CalculationDayPositionInfo FindIndexLocationBaseOnInIntervalIndex(int indexOfDay)
        {
            var locationData = new CalculationDayPositionInfo();
            if (indexOfDay < 0)
            {
                locationData.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InBeforeIntervalData;
            }
            else if (indexOfDay >= 0 && indexOfDay < _inIntervalData.Length)
            {
                locationData.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InIntervalData;
                locationData.DayIndex = indexOfDay;
            }
            else if (_afterIntervalData.Any() == false)
            {
                locationData.DayPlaceEnumeration = CalculationDayPlaceEnumeration.NotFound;
            }
            else
            {
                var indexInAfter = indexOfDay - _inIntervalData.Length;
                if (indexInAfter < _afterIntervalData.Length)
                {
                    locationData.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InAfterIntervalData;
                    locationData.DayIndex = indexInAfter;
                }
                else
                {
                    locationData.DayPlaceEnumeration = CalculationDayPlaceEnumeration.NotFound;
                }
            }
            return locationData;
        }

        /// <summary>
        /// An index inside the after-interval array is returned as is. Any other index, negative or
        /// too large, is taken as an offset from the start of the after-interval days. It is then
        /// converted to a combined index and resolved by FindIndexLocationBaseOnInIntervalIndex.
        /// With 30 in-interval and 5 after-interval days: -1 becomes 29, giving in-interval 29; -31
        /// becomes -1, giving before-interval; 7 becomes 37, giving NotFound.
        /// </summary>
        public CalculationDayPositionInfo FindIndexLocationBaseOnAfterIntervalIndex(int indexOfDay)
        {
            var locationData = new CalculationDayPositionInfo();
            if (indexOfDay >= 0 && indexOfDay < _afterIntervalData.Length)
            {
                locationData.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InAfterIntervalData;
                locationData.DayIndex = indexOfDay;
            }
            else
            {
                locationData = FindIndexLocationBaseOnInIntervalIndex(_inIntervalData.Length+indexOfDay);
            }
            return locationData;
        }

        /// <summary>
        /// Needs at least one in-interval day, with slot 0 filled, since its date is the base. Slot
        /// i must also hold the date i days after slot 0 for the distance to land on the right day.
        /// The (int) cast truncates TotalDays. For example, a first day on the 1st and a target on
        /// the 10th give distance 9, hence in-interval index 9 when the interval holds at least 10
        /// days. Dates before the first day or past the last stay NotFound.
        /// </summary>
        public CalculationDayPositionInfo FindInIntervalIndexBaseOnDate(PersianDateTime dateTimePersian)
        {
            var locationData = new CalculationDayPositionInfo
            {
                DayPlaceEnumeration = CalculationDayPlaceEnumeration.NotFound
            };



            var dayDistance =
                (int) (dateTimePersian - _inIntervalData[0].DatePersian).TotalDays;
            if (IsIndexValidForInInterval(dayDistance))
            {
                locationData.DayIndex = dayDistance;
                locationData.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InIntervalData;
            }
            return locationData;
        }

        /// <summary>
        /// Returns null for any date that does not fall inside the in-interval days.
        /// </summary>
        public CalculationHourlyDayRelatedDataInInterval FindInIntervalDayWorkDataBaseOnDate(
            PersianDateTime dateTimePersian)
        {
            CalculationDayPositionInfo locationData = FindInIntervalIndexBaseOnDate(dateTimePersian);
            if (locationData.DayPlaceEnumeration != CalculationDayPlaceEnumeration.InIntervalData)
            {
                return null;
            }
            return GetInIntervalData(locationData.DayIndex);
        }

        /// <summary>
        /// Returns -1 when either position is null. When the first position is NotFound the result
        /// is 0. A NotFound second position is swapped into first place, so it also gives 0.
        /// In-interval paired with before-interval is swapped the same way. Two positions in the
        /// same place give the absolute index difference, for example in-interval 3 and 10 give 7.
        /// Before-interval first with in-interval second gives second.DayIndex + (Length -
        /// first.DayIndex); with 30 days, indexes 0 and 4 give 34. Every pair without a matching
        /// case leaves the sum at 0.
        /// </summary>
        public int DistanceOfTwoDay(CalculationDayPositionInfo firstPosition,
            CalculationDayPositionInfo secondPosition)
        {
            if (firstPosition==null || secondPosition==null)
            {
                return -1;
            }
            var sum = 0;
            switch (firstPosition.DayPlaceEnumeration)
            {
                case CalculationDayPlaceEnumeration.NotFound:
                    sum = 0;
                    break;
                case CalculationDayPlaceEnumeration.InBeforeIntervalData:
                    switch (secondPosition.DayPlaceEnumeration)
                    {
                        case CalculationDayPlaceEnumeration.NotFound:
                            sum = DistanceOfTwoDay(secondPosition, firstPosition);
                            break;
                        case CalculationDayPlaceEnumeration.InBeforeIntervalData:
                            sum = Math.Abs(firstPosition.DayIndex - secondPosition.DayIndex);
                            break;
                        case CalculationDayPlaceEnumeration.InIntervalData:
                            sum = secondPosition.DayIndex +
                                  (_inIntervalData.Length - firstPosition.DayIndex);
                            break;
                        case CalculationDayPlaceEnumeration.InAfterIntervalData:
                            break;
                    }
                    break;
                case CalculationDayPlaceEnumeration.InIntervalData:
                    switch (secondPosition.DayPlaceEnumeration)
                    {
                        case CalculationDayPlaceEnumeration.NotFound:
                            sum = DistanceOfTwoDay(secondPosition, firstPosition);
                            break;
                        case CalculationDayPlaceEnumeration.InBeforeIntervalData:
                            sum = DistanceOfTwoDay(secondPosition, firstPosition);
                            break;
                        case CalculationDayPlaceEnumeration.InIntervalData:
                            sum = Math.Abs(firstPosition.DayIndex - secondPosition.DayIndex);
                            break;
                    }
                    break;

            }
            return sum;
        }

        /// <summary>
        /// Every in-interval slot must be filled, because each slot's DatePersian is read. Keys
        /// come from ToShortDateInt. Dictionary.Add throws ArgumentException on a repeated key.
        /// Calling this a second time without ClearDictionaryByDate in between therefore throws on
        /// the first day, and so do two slots whose dates give the same key. An existing dictionary
        /// object is reused.
        /// </summary>
        public void SetDictionaryByDate()
        {
            if (_inIntervalData != null)
            {
                if (_dayPersianIndexDictionary == null)
                {
                    _dayPersianIndexDictionary = new Dictionary<int, int>();
                }
                for (var i = 0; i < _inIntervalData.Length; i++)
                {
                    _dayPersianIndexDictionary.Add(_inIntervalData[i].DatePersian.ToShortDateInt(), i);
                }
            }
        }

        /// <summary>
        /// The datePersian argument must be in the same integer form ToShortDateInt produces, or no
        /// key will match. Nothing happens when the dictionary has not been built or the date has
        /// no entry.
        /// </summary>
        public void SetDayProcessedDataFile(int datePersian, CalculationDataFileInfo[] dataFileP)
        {
            if (_dayPersianIndexDictionary != null)
            {
                if (_dayPersianIndexDictionary.ContainsKey(datePersian))
                {
                    _inIntervalData[_dayPersianIndexDictionary[datePersian]].DataFilesP = dataFileP;
                }
            }
        }

        /// <summary>
        /// The dictionary is cleared and set to null only when it holds entries. An empty one stays
        /// allocated, and SetDictionaryByDate reuses it.
        /// </summary>
        public void ClearDictionaryByDate()
        {
            if (_dayPersianIndexDictionary != null)
            {
                if (_dayPersianIndexDictionary.Any())
                {
                    _dayPersianIndexDictionary.Clear();
                    _dayPersianIndexDictionary = null;
                }
            }
        }

        public ParamFileMonthlyInfo ParamFileMonthlyInEndDate
        {
            set { _paramFileMonthlyInEndDate = value; }
            get { return _paramFileMonthlyInEndDate; }
        }

        public ParamFileYearlyInfo ParamFileYearlyInEndDate
        {
            set { _paramFileYearlyInEndDate = value; }
            get { return _paramFileYearlyInEndDate; }
        }

        public BranchConfigInfo SystemBranchConfig
        {
            set { _systemBranchConfig = value; }
            get { return _systemBranchConfig; }
        }

        /// <summary>
        /// Spec values are held in minutes. These show them through ConvertMinutesToTimeDuration.
        /// </summary>
        public int SpecCode1ValueShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SpecCode1Value);

        /// <summary>
        /// Same conversion as SpecCode1ValueShowFormat, applied to SpecCode2Value.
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

        /// <summary>
        /// True once any error has been added, whether by the single-error constructor or by
        /// AddError.
        /// </summary>
        public bool HasEmployeeLevelError => _employeeSystemLevelErrors.Any();

        /// <summary>
        /// Calls HasError on every in-interval slot, so all slots must be filled before this is
        /// read. Without the array, as after the single-error constructor, it returns false.
        /// </summary>
        public bool HasDayRelatedError
        {
            get
            {
                if (_inIntervalData != null)
                {
                    return _inIntervalData.Any(cee => cee.HasError());
                }
                return false;
            }
        }

        /// <summary>
        /// Combines the employee-level and day-level checks; the employee-level list is only
        /// consulted when no day has an error.
        /// </summary>
        public bool HasError => HasDayRelatedError || HasEmployeeLevelError;

        public void AddError(CalculationProcessErrors processError)
        {
            _employeeSystemLevelErrors.Add(processError);
        }

        /// <summary>
        /// Builds a new array on each read by calling Convert on every stored error, kept in the
        /// order they were added.
        /// </summary>
        public OperationResultStatus[] EmployeeSystemLevelErrors
        {
            get
            {
                var errors = new List<OperationResultStatus>();
                foreach (var processErrors in _employeeSystemLevelErrors)
                {
                    errors.Add(processErrors.Convert());
                }
                return errors.ToArray();
            }
        }

        /// <summary>
        /// Holds only the days whose HasError is true, in in-interval order, each paired with its
        /// date. Like HasDayRelatedError, it needs every slot filled. It returns an empty array
        /// when the day array is absent.
        /// </summary>
        public CalculationDayErrorInfo[] DayErrors
        {
            get
            {
                if (_inIntervalData != null)
                {
                    return
                        _inIntervalData.Where(cee => cee.HasError())
                            .Select(
                                cee =>
                                {
                                    var eachdayError = new CalculationDayErrorInfo();
                                    eachdayError.Errors = cee.DaySystemLevelErrors;
                                    eachdayError.Date = cee.DatePersian;
                                    return eachdayError;
                                })
                            .ToArray();
                }
                return new CalculationDayErrorInfo[0];
            }
        }

        public void AddFlag(CalculationProcessFlags processFlags)
        {
            // Goes through the AddOnce extension on the list rather than List.Add.
            _flags.AddOnce(processFlags);
        }

        /// <summary>
        /// ToArray returns a copy, so changing the returned array does not change the flags held
        /// here.
        /// </summary>
        public CalculationProcessFlags[] GetFlags()
        {
            return _flags.ToArray();
        }

        public bool HasFlag(CalculationProcessFlags flag)
        {
            // Uses List.Contains, which compares with the default equality for
            // CalculationProcessFlags.
            return _flags.Contains(flag);
        }

        /// <summary>
        /// Holds only days whose HasFlag is true, in in-interval order, each with the flags from
        /// GetCurrentDayFlags and its date. Every slot must be filled, and the result is an empty
        /// array when the day array is absent.
        /// </summary>
        public CalculationDayFlagInfo[] DayFlags
        {
            get
            {
                if (_inIntervalData != null)
                {
                    return
                        _inIntervalData.Where(cee => cee.HasFlag())
                            .Select(cee =>
                            {
                                var eachDayFlags = new CalculationDayFlagInfo();
                                eachDayFlags.Flags = cee.GetCurrentDayFlags();
                                eachDayFlags.Date = cee.DatePersian;
                                return eachDayFlags;
                            })
                            .ToArray();
                }
                return new CalculationDayFlagInfo[0];
            }
        }
        #endregion
    }
}
