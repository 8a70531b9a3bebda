/*
 * Carries what is known about one day inside the calculation interval. That covers its offsets
 * counted from the month start and from the calculation start, its Persian date, day type and
 * calendar status, two sets of data files, a MorMam record, and temporary and final daily work
 * parameters. All of these are plain settable properties filled by callers. The class itself
 * derives only the DataFilesP count and whether the day type is one of the Ramezan kinds. As in
 * the after-interval day record, flags and errors accumulate in private readonly lists, and errors
 * convert to OperationResultStatus values.
 */
using System.Collections.Generic;
using System.Linq;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public class CalculationHourlyDayRelatedDataInInterval
    {
        /// <summary>
        /// Creates the two lists up front so AddFalg, AddError and the Has queries work from the
        /// start. The array fields stay null until they are assigned.
        /// </summary>
        public CalculationHourlyDayRelatedDataInInterval()
        {
            _processErrors = new List<CalculationProcessErrors>();
            _processFlags = new List<CalculationProcessFlags>();
        }

        /// <summary>
        /// The temp and final work parameters are independent slots. Nothing here copies one into
        /// the other, so callers decide when each one is filled.
        /// </summary>
        private CalculationHourlyDailyWorkParameterTemp _dailyWorkParameterTemp;
        private CalculationHourlyDailyWorkParameterFinal _dailyWorkParameterFinal;

        /// <summary>
        /// Both offsets are stored exactly as given; nothing here computes them or checks them
        /// against DatePersian.
        /// </summary>
        private int _indexFromStartDateOfMonth;
        private int _indexFromCalculationStartDate;
        private bool _isMiddleDay;

        private PersianDateTime _datePersian;
        private DayTypeEnumeration _dayTypeEnum;
        private DayStatusCalenEnumeration _calendarDayStatusEnum;

        private CalculationMorMamInfo _morMam;
        private CalculationDataFileInfo[] _dataFiles;
        private CalculationDataFileInfo[] _dataFilesP;
        private readonly List<CalculationProcessFlags> _processFlags;
        private readonly List<CalculationProcessErrors> _processErrors;

        public CalculationHourlyDailyWorkParameterTemp DailyWorkParameterTemp
        {
            get { return _dailyWorkParameterTemp; }
            set { _dailyWorkParameterTemp = value; }
        }

        public CalculationHourlyDailyWorkParameterFinal DailyWorkParameterFinal
        {
            get { return _dailyWorkParameterFinal; }
            set { _dailyWorkParameterFinal = value; }
        }

        /// <summary>
        /// A null-safe count: an unset DataFilesP gives 0 instead of throwing, and a three-element
        /// array gives 3. DataFiles has no such guard.
        /// </summary>
        public int DataFilesPCount { get { return DataFilesP == null ? 0 : DataFilesP.Length; } }

        /// <summary>
        /// True only for DayTypeEnumeration.ThursdayRz and NoramlRz; every other day type gives
        /// false.
        /// </summary>
        public bool IsRemezan
        {
            get { return DayTypeEnum == DayTypeEnumeration.ThursdayRz || DayTypeEnum == DayTypeEnumeration.NoramlRz; }
        }

        public int IndexFromStartDateOfMonth
        {
            get { return _indexFromStartDateOfMonth; }
            set { _indexFromStartDateOfMonth = value; }
        }

        public int IndexFromCalculationStartDate
        {
            get { return _indexFromCalculationStartDate; }
            set { _indexFromCalculationStartDate = value; }
        }

        public bool IsMiddleDay
        {
            get { return _isMiddleDay; }
            set { _isMiddleDay = value; }
        }


        public PersianDateTime DatePersian
        {
            get { return _datePersian; }
            set { _datePersian = value; }
        }

        public DayTypeEnumeration DayTypeEnum
        {
            get { return _dayTypeEnum; }
            set { _dayTypeEnum = value; }
        }

        public DayStatusCalenEnumeration CalendarDayStatusEnum
        {
            get { return _calendarDayStatusEnum; }
            set { _calendarDayStatusEnum = value; }
        }

        public CalculationMorMamInfo MorMam
        {
            get { return _morMam; }
            set { _morMam = value; }
        }

        public CalculationDataFileInfo[] DataFiles
        {
            get { return _dataFiles; }
            set { _dataFiles = value; }
        }

        public CalculationDataFileInfo[] DataFilesP
        {
            get { return _dataFilesP; }
            set { _dataFilesP = value; }
        }

        /// <summary>
        /// Appends without removing duplicates; GetCurrentDayFlags returns a copy of the flags in
        /// insertion order.
        /// </summary>
        public void AddFalg(CalculationProcessFlags processFlags) { _processFlags.Add(processFlags); }

        public CalculationProcessFlags[] GetCurrentDayFlags() { return _processFlags.ToArray(); }

        /// <summary>
        /// Checks for one specific flag with List.Contains, whereas the parameterless overload
        /// below only asks whether any flag was added.
        /// </summary>
        public bool HasFlag(CalculationProcessFlags flag) { return _processFlags.Contains(flag); }

        public bool HasFlag() { return _processFlags.Any(); }

        public void AddError(CalculationProcessErrors processError) { _processErrors.Add(processError); }

        public CalculationProcessErrors[] GetCurrentDayError() { return _processErrors.ToArray(); }

        /// <summary>
        /// True as soon as one error is recorded, regardless of which one.
        /// </summary>
        public bool HasError() { return _processErrors.Any(); }

        /// <summary>
        /// Recomputed on every read: each stored error is passed through Convert, in insertion
        /// order, into a new array. A day with no errors yields an empty array rather than null.
        /// </summary>
        public OperationResultStatus[] DaySystemLevelErrors
        {
            get
            {
                var osParam = new List<OperationResultStatus>();
                foreach (var parameterError in _processErrors)
                    osParam.Add(parameterError.Convert());
                return osParam.ToArray();
            }
        }


    }
}
