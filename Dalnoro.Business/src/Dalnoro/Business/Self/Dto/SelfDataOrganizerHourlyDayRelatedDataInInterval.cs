/*
 * Per-day record for a day inside an interval. It carries temporary and final hourly daily work
 * parameters, a middle-day flag, the Persian date, day type and calendar status, a MorMam info
 * object and two separate data file arrays, DataFiles and DataFilesP. Flags and errors work as in
 * the after-interval record: append-only lists created in the constructor, read through copies,
 * with DaySystemLevelErrors converting each error in order. DataFilesPCount and IsRemezan are
 * computed on each read from the stored fields, not kept as fields of their own.
 */
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Framework.BusinessBase.Self.Dto;
using MD.PersianDateTime;
namespace Dalnoro.Business.Self.Dto
{
    public class SelfDataOrganizerHourlyDayRelatedDataInInterval
    {
        #region [Declarations]
        
        /// <summary>
        /// The temp and final parameter objects are stored separately; nothing in this class copies
        /// one into the other.
        /// </summary>
        private CalculationHourlyDailyWorkParameterTemp _dailyWorkParameterTemp; 
        private CalculationHourlyDailyWorkParameterFinal _dailyWorkParameterFinal;
        private bool _isMiddleDay;

        private PersianDateTime _datePersian;
        private DayTypeEnumeration _dayTypeEnum;
        private DayStatusCalenEnumeration _calendarDayStatusEnum;

        private SelfDataOrganizerMorMamInfo _morMam;
        
        private SelfDataOrganizerDataFileInfo[] _dataFiles;
        /// <summary>
        /// Second data file array kept apart from _dataFiles; only this one feeds DataFilesPCount.
        /// </summary>
        private SelfDataOrganizerDataFileInfo[] _dataFilesP;

        #endregion [Declarations]

        #region [Ctor]

        /// <summary>
        /// Only the two lists are created here; the arrays, parameter objects and MorMam stay null
        /// until set.
        /// </summary>
        public SelfDataOrganizerHourlyDayRelatedDataInInterval()
        {
            _currentDayError = new List<CalculationProcessErrors>();
            _currentDayFlags = new List<CalculationProcessFlags>();
            
        }
        #endregion [Ctor]

        #region [Props]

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

        public bool IsMiddleDay
        {
            get { return _isMiddleDay; }
            set { _isMiddleDay = value; }
        }

        /// <summary>
        /// Example: an array of three entries gives 3, because Count() on an array returns its
        /// length.
        /// </summary>
        public int DataFilesPCount
        {
            get
            {
                // Counts DataFilesP, as the name says; a null array gives 0 instead of throwing.
                return _dataFilesP == null ? 0 : DataFilesP.Count();
            }
        }


        /// <summary>
        /// Computed on each read from DayTypeEnum: true only for Monday, Tuesday, Wednesday,
        /// Thursday or Friday, and false for any other value. Example: DayTypeEnum Wednesday gives
        /// true. Before DayTypeEnum is set, it reflects the enum's default value.
        /// </summary>
        public bool IsRemezan
        {
            get
            {
                return DayTypeEnum == DayTypeEnumeration.Monday ||
                       DayTypeEnum == DayTypeEnumeration.Tuesday ||
                       DayTypeEnum == DayTypeEnumeration.Wednesday ||
                       DayTypeEnum == DayTypeEnumeration.Thursday ||
                       DayTypeEnum == DayTypeEnumeration.Friday;
            }
        }

        #endregion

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

        public SelfDataOrganizerMorMamInfo MorMam
        {
            get { return _morMam; }
            set { _morMam = value; }
        }

        public SelfDataOrganizerDataFileInfo[] DataFiles
        {
            get { return _dataFiles; }
            set { _dataFiles = value; }
        }

        public SelfDataOrganizerDataFileInfo[] DataFilesP
        {
            get { return _dataFilesP; }
            set { _dataFilesP = value; }
        }

        #region [Flag Handler]

        private readonly List<CalculationProcessFlags> _currentDayFlags;

        public void AddFlag(CalculationProcessFlags processFlags)
        {
            // Duplicates are kept, and the order of adding is kept.
            _currentDayFlags.Add(processFlags);
        }

        public CalculationProcessFlags[] GetCurrentDayFlags()
        {
            // Returns a snapshot copy, so flags added later are not seen by a caller holding the
            // array.
            return _currentDayFlags.ToArray();
        }

        public bool HasFlag(CalculationProcessFlags flag)
        {
            return _currentDayFlags.Contains(flag);

        }

        /// <summary>
        /// This overload without an argument checks the flag list as a whole rather than one flag
        /// value, as HasFlag(flag) does above.
        /// </summary>
        public bool HasFlag()
        {
            return _currentDayFlags.IsCollectionNotNullOrEmpty();
        }

        #endregion [Flag Handler]

        #region [Errors Handler]

        private readonly List<CalculationProcessErrors> _currentDayError;

        public void AddError(CalculationProcessErrors processError)
        {
            // Errors accumulate, and duplicates are kept; the list is never cleared.
            _currentDayError.Add(processError);
        }

        public CalculationProcessErrors[] GetCurrentDayError()
        {
            // Copy of the list, so changes to the returned array do not reach stored errors.
            return _currentDayError.ToArray();
        }

        public bool HasError()
        {
            return _currentDayError.IsCollectionNotNullOrEmpty();
        }
        #endregion [Errors Handler]

        #region [Calc Errors]
        public OperationResultStatus[] DaySystemLevelErrors
        {
            get
            {
                // A new array is built on every read by converting each stored error in insertion
                // order; with no errors it is empty, not null.
                var errors = new List<OperationResultStatus>();
                foreach (var err in _currentDayError)
                {
                    errors.Add(err.Convert());
                }
                return errors.ToArray();
            }

        }
        #endregion [Calc Errors]

    }
}
