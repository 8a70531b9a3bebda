/*
 * Two mutable per-day records that calculation code fills in: the first class holds a day's date,
 * day type, calendar status, optional work program, shift and group, and the second adds a
 * middle-day marker, a MorMam object and two data-file arrays. Each class owns two lists, created
 * in its constructor, that collect calculation flags and errors for that day as the calculation
 * runs. Callers can test for those entries, read copies of them, or get the errors turned into
 * OperationResultStatus values through each error's Convert call.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Framework.BusinessBase.Self.Dto;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.Business.Self.Dto
{
    /// <summary>
    /// Every field except the two lists starts at its type default: reference properties are null,
    /// enum properties hold their zero value, and WorkProgramEnum is null until a caller sets it.
    /// </summary>
    public class SelfDataOrganizerDayRelatedDataBeforeInterval
    {
        private PersianDateTime _datePersian;
        private DayTypeEnumeration _dayTypeEnum;
        private DayStatusCalenEnumeration _calendarDayStatusEnum;
        private DayStatusEmployeeWorkProgramEnumeration? _workProgramEnum;
        private SelfDataOrganizerShift _shift;
        private SelfDataOrganizerGroup _group;
        /// <summary>
        /// These lists are readonly and created in the constructor, so the add and query methods
        /// never see a null list; nothing in this class removes entries.
        /// </summary>
        private readonly List<CalculationProcessFlags> _currentDayWithValidCalcFlags;
        private readonly List<CalculationProcessErrors> _currentDayWithErrorCalcFlags;

  
        public SelfDataOrganizerDayRelatedDataBeforeInterval()
        {
            _currentDayWithValidCalcFlags = new List<CalculationProcessFlags>();
            _currentDayWithErrorCalcFlags = new List<CalculationProcessErrors>();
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

        /// <summary>
        /// Nullable, so "no work program set" can be told apart from the enum's zero value.
        /// </summary>
        public DayStatusEmployeeWorkProgramEnumeration? WorkProgramEnum
        {
            get { return _workProgramEnum; }
            set { _workProgramEnum = value; }
        }

        public SelfDataOrganizerShift Shift
        {
            get { return _shift; }
            set { _shift = value; }
        }

        public SelfDataOrganizerGroup Group
        {
            get { return _group; }
            set { _group = value; }
        }

        //Flag
        public void AddFalg(CalculationProcessFlags processFlags)
        {
            // No duplicate check is made, so adding the same flag twice stores it twice; HasFlag
            // still just reports presence.
            _currentDayWithValidCalcFlags.Add(processFlags);
        }

        /// <summary>
        /// ToArray returns a new array, so changes a caller makes to it do not reach the internal
        /// list.
        /// </summary>
        public CalculationProcessFlags[] GetCurrentDayFlags()
        {
            return _currentDayWithValidCalcFlags.ToArray();
        }

        public bool HasFlag(CalculationProcessFlags flag)
        {
            return _currentDayWithValidCalcFlags.Contains(flag);
        }

        //Error
        public void AddError(CalculationProcessErrors processError)
        {
            _currentDayWithErrorCalcFlags.Add(processError);
        }

        public CalculationProcessErrors[] GetCurrentDayError()
        {
            return _currentDayWithErrorCalcFlags.ToArray();
        }

        /// <summary>
        /// True once AddError has been called at least once, since errors are only ever appended.
        /// </summary>
        public bool HasError()
        {
            return _currentDayWithErrorCalcFlags.Any();
        }

        public OperationResultStatus[] SystemLevelErrors
        {
            get
            {
                // A new array is built on every get, in the order the errors were added; with no
                // errors the result is an empty array, not null.
                var operationStatus = new List<OperationResultStatus>();
                foreach (var calcErrors in _currentDayWithErrorCalcFlags)
                {
                    operationStatus.Add(calcErrors.Convert());
                }
                return operationStatus.ToArray();
            }
        }
    }

    /// <summary>
    /// Holds the same day fields and flag/error handling as the class above, plus the middle-day
    /// marker, MorMam and two data-file arrays that the calculation reads.
    /// </summary>
    public class SelfDataOrganizerDayRelatedDataInInterval
    {
        private bool _isMiddleDay;
        private PersianDateTime _datePersian;
        private DayTypeEnumeration _dayTypeEnum;
        private DayStatusCalenEnumeration _calendarDayStatusEnum;
        private DayStatusEmployeeWorkProgramEnumeration? _workProgramEnum;
        private SelfDataOrganizerShift _shift;
        private SelfDataOrganizerGroup _group;
        private SelfDataOrganizerMorMamInfo _morMam;
        private SelfDataOrganizerDataFileInfo[] _dataFiles;
        private SelfDataOrganizerDataFileInfo[] _dataFilesP;
        private readonly List<CalculationProcessFlags> _currentDayWithValidCalcFlags;
        private readonly List<CalculationProcessErrors> _currentDayWithErrorCalcFlags;

        /// <summary>
        /// Only the two lists are created here; DataFiles, DataFilesP and MorMam stay null until
        /// assigned.
        /// </summary>
        public SelfDataOrganizerDayRelatedDataInInterval()
        {
            _currentDayWithErrorCalcFlags = new List<CalculationProcessErrors>();
            _currentDayWithValidCalcFlags = new List<CalculationProcessFlags>();
        }

        public int DataFilesPCount
        {
            // Returns -1 when DataFilesP is null, so an unset array can be told apart from an
            // empty one. For example, null gives -1, an empty array gives 0, and three entries
            // give 3.
            get { return DataFilesP?.Count() ?? -1; }
        }

        public bool IsMiddleDay
        {
            get { return _isMiddleDay; }
            set { _isMiddleDay = value; }
        }
        public bool IsRemezan
        {
            get
            {
                // A comparison against a nullable enum is false when the value is null, so an
                // unset WorkProgramEnum makes this return false. Only these two work-program
                // values make it true.
                if (WorkProgramEnum == DayStatusEmployeeWorkProgramEnumeration.Remezan
                    || WorkProgramEnum == DayStatusEmployeeWorkProgramEnumeration.RemezanNimShift)
                {
                    return true;
                }

                return false;
            }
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

        public DayStatusEmployeeWorkProgramEnumeration? WorkProgramEnum
        {
            get { return _workProgramEnum; }
            set { _workProgramEnum = value; }
        }

        public SelfDataOrganizerShift Shift
        {
            get { return _shift; }
            set { _shift = value; }
        }

        public SelfDataOrganizerGroup Group
        {
            get { return _group; }
            set { _group = value; }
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

        //Flags
        public void AddFalg(CalculationProcessFlags processFlags)
        {
            _currentDayWithValidCalcFlags.Add(processFlags);
        }

        public CalculationProcessFlags[] GetCurrentDayFlags()
        {
            return _currentDayWithValidCalcFlags.ToArray();
        }

        /// <summary>
        /// Uses List.Contains, so a match depends on the equality of CalculationProcessFlags
        /// values.
        /// </summary>
        public bool HasFlag(CalculationProcessFlags flag)
        {
            return _currentDayWithValidCalcFlags.Contains(flag);
        }

        /// <summary>
        /// This overload ignores which flags are stored and only reports whether any flag has been
        /// added.
        /// </summary>
        public bool HasFlag()
        {
            return _currentDayWithValidCalcFlags.Any();
        }

        //Error
        public void AddError(CalculationProcessErrors processError)
        {
            _currentDayWithErrorCalcFlags.Add(processError);
        }

        public CalculationProcessErrors[] GetCurrentDayError()
        {
            return _currentDayWithErrorCalcFlags.ToArray();
        }

        public bool HasError()
        {
            return _currentDayWithErrorCalcFlags.Any();
        }

        public OperationResultStatus[] DaySystemLevelErrors
        {

            // Works the same way as SystemLevelErrors in the class above: each stored error is
            // converted in insertion order, and a fresh array is returned on every read.
            get
            {
                var operationStatus = new List<OperationResultStatus>();
                foreach (var calcErrors in _currentDayWithErrorCalcFlags)
                {
                    operationStatus.Add(calcErrors.Convert());
                }
                return operationStatus.ToArray();

            }
        }

       
    }
}
