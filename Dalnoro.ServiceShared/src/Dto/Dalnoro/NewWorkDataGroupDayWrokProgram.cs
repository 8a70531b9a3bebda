/*
 * Holds one group's work program as a list of per-day records. Each day stores a Persian date, the
 * same date as an int, a day type, a calendar status, an optional work-program status and a shift
 * summary. The day also keeps a private list of process errors. Callers add errors through
 * AddError and read them back as a copied array, a yes/no check, or values converted by each
 * error's own Convert. NewWorkDataGroupWorkProgram joins a group summary with the list of days.
 */
using Dalnoro.ServiceShared.Definition.Dalnoro;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewWorkDataGroupDayWrokProgram
    {
        PersianDateTime _date;
        public PersianDateTime DatePersian
        {
            get { return _date; }
            set { _date = value; }
        }

        /// <summary>
        /// Kept apart from DatePersian, so setting one never updates the other and the caller must
        /// keep the two in step.
        /// </summary>
        int _datePersianInt;
        public int DatePersianInt
        {
            get { return _datePersianInt; }
            set { _datePersianInt = value; }
        }

        DayTypeEnumeration _dayTypeEnum;
        public DayTypeEnumeration DayTypeEnum
        {
            get { return _dayTypeEnum; }
            set { _dayTypeEnum = value; }
        }

        DayStatusCalenEnumeration _calendarDayStatusEnum;
        public DayStatusCalenEnumeration CalendarDayStatusEnum
        {
            get { return _calendarDayStatusEnum; }
            set { _calendarDayStatusEnum = value; }
        }

        /// <summary>
        /// Nullable, unlike the two other statuses, so null can mean that no work-program status
        /// was given for the day.
        /// </summary>
        DayStatusEmployeeWorkProgramEnumeration? _workProgramEnum;
        public DayStatusEmployeeWorkProgramEnumeration? WorkProgramEnum
        {
            get { return _workProgramEnum; }
            set { _workProgramEnum = value; }
        }

        NewWorkDataShiftInfoSummary _shift;
        public NewWorkDataShiftInfoSummary Shift
        {
            get { return _shift; }
            set { _shift = value; }
        }

        /// <summary>
        /// Made once for each instance, and only AddError changes it; the same status can be added
        /// twice, and order of addition is kept.
        /// </summary>
        readonly List<NewDataOrganizerProcessStatus> _currentDayError = new List<NewDataOrganizerProcessStatus>();

        public void AddError(NewDataOrganizerProcessStatus processError)
        {
            _currentDayError.Add(processError);
        }
        /// <summary>
        /// Returns a new array, so a caller changing it does not touch the stored errors; with no
        /// errors it is empty.
        /// </summary>
        public NewDataOrganizerProcessStatus[] GetCurrentDayError()
        {
            return _currentDayError.ToArray();
        }
        public bool HasError()
        {
            return _currentDayError.Any();
        }
        /// <summary>
        /// Builds a fresh array on every read by calling Convert on each stored error in the order
        /// added, so two errors give two results and an empty list gives an empty array.
        /// </summary>
        public OperationResultStatus[] SystemLevelErrors
        {
            get
            {
                List<OperationResultStatus> errors = new List<OperationResultStatus>();
                foreach (var processError in this._currentDayError)
                    errors.Add(processError.Convert());

                return errors.ToArray();
            }
        }
        /// <summary>
        /// Found through List.Contains, so a match follows the Equals of
        /// NewDataOrganizerProcessStatus.
        /// </summary>
        public bool HasError(NewDataOrganizerProcessStatus error)
        {
            return _currentDayError.Contains(error);
        }
    }

    /// <summary>
    /// Plain shift values with no checks; the shift number and type are shorts, the time values
    /// ints.
    /// </summary>
    public class NewWorkDataShiftInfoSummary
    {
        short _shiftNo;
        public short Shift_No
        {
            get { return _shiftNo; }
            set { _shiftNo = value; }
        }

        string _title;
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        } 

        short _shiftType;
        public short Shift_Type
        {
            get { return _shiftType; }
            set { _shiftType = value; }
        }  

        int _startTime;
        public int Start_Time
        {
            get { return _startTime; }
            set { _startTime = value; }
        }

        int _endTime;
        public int End_Time
        {
            get { return _endTime; }
            set { _endTime = value; }
        }

        int _shiftTime;
        public int Shift_Time
        {
            get { return _shiftTime; }
            set { _shiftTime = value; }
        }

        int _shiftLength;
        public int Shift_Length
        {
            get { return _shiftLength; }
            set { _shiftLength  = value; }
        }

        int _addedDay;
        public int AddedDay
        {
            get { return _addedDay; }
            set { _addedDay = value; }
        }
    }

    public class NewWorkDataGroupWorkProgram
    {
        NewGroupSummaryInfo _groupSummaryInformation;
        List<NewWorkDataGroupDayWrokProgram> _dailyInformation;

        /// <summary>
        /// DailyInformation starts as an empty list rather than null, but its setter can still
        /// replace it with null.
        /// </summary>
        public NewWorkDataGroupWorkProgram()
        {
            this._dailyInformation = new List<NewWorkDataGroupDayWrokProgram>();
        }

        public NewGroupSummaryInfo GroupSummaryInformation
        { get { return _groupSummaryInformation; } set { _groupSummaryInformation = value; } }

        public List<NewWorkDataGroupDayWrokProgram> DailyInformation
        { get { return _dailyInformation; } set { _dailyInformation = value; } }

    }
}
