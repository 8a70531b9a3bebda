/*
 * Holds one day of a group's work program: the Persian calendar date (also as an int), the day
 * type, the calendar day status, an optional work program status and a shift summary, plus a
 * private list of processing errors for that day. Errors enter only through AddError and are read
 * back as a fresh array, tested with the two HasError overloads, or converted to
 * OperationResultStatus values by SystemLevelErrors. WorkDataShiftInfoSummary is a plain property
 * bag for a shift's number, title, type, times and lengths.
 */
using System.Collections.Generic;
using System.Linq;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared;

namespace Dalnoro.Business.Dalnoro.Dto
{
    /// <summary>
    /// Carries no logic; every value is a settable short, int or string with no checks on range.
    /// </summary>
    public class WorkDataShiftInfoSummary
    {
        public short Shift_No { get; set; }
        public string Title { get; set; }
        public short Shift_Type { get; set; }
        public int Start_Time { get; set; }
        public int End_Time { get; set; }
        public int Shift_Time { get; set; }
        public int Shift_Length { get; set; }
        public int AddedDay { get; set; }
    }
    public class WorkDataGroupDayWrokProgram
    {

        #region OtherInformsInternalProp

        /// <summary>
        /// The date is kept twice, here and in datePersianInt, and each setter only assigns its own
        /// field, so callers must keep the two in step.
        /// </summary>
        private PersianDateTime datePersian;
        private int datePersianInt;
        private DayTypeEnumeration dayTypeEnum;
        private DayStatusCalenEnumeration calendarDayStatusEnum;
        /// <summary>
        /// Nullable, so it stays null until a work program status is assigned.
        /// </summary>
        private DayStatusEmployeeWorkProgramEnumeration? workProgramEnum;
        private WorkDataShiftInfoSummary shift;
        /// <summary>
        /// Readonly and created with the instance, so it is never null and the error methods below
        /// need no null checks.
        /// </summary>
        private readonly List<DataOrganizerProcessStatus> errors = new List<DataOrganizerProcessStatus>();

        #endregion


        public WorkDataGroupDayWrokProgram()
        {

        }

        #region OtherInformsPublicProps

        public PersianDateTime DatePersian
        {
            get
            {
                return datePersian;
            }
            set
            {
                datePersian = value;
            }
        }

        public int DatePersianInt
        {
            get
            {
                return datePersianInt;
            }
            set
            {
                datePersianInt = value;
            }
        }

        public DayTypeEnumeration DayTypeEnum
        {
            get
            {
                return dayTypeEnum;
            }
            set
            {
                dayTypeEnum = value;
            }
        }

        public DayStatusCalenEnumeration CalendarDayStatusEnum
        {
            get
            {
                return calendarDayStatusEnum;
            }
            set
            {
                calendarDayStatusEnum = value;
            }
        }

        public DayStatusEmployeeWorkProgramEnumeration? WorkProgramEnum
        {
            get
            {
                return workProgramEnum;
            }
            set
            {
                workProgramEnum = value;
            }
        }

        public WorkDataShiftInfoSummary Shift
        {
            get
            {
                return shift;
            }
            set
            {
                shift = value;
            }
        }

        /// <summary>
        /// Goes through the AddOnce extension rather than List.Add, and the list keeps the order
        /// errors arrive in.
        /// </summary>
        public void AddError(DataOrganizerProcessStatus processError)
        {
            errors.AddOnce(processError);
        }

        /// <summary>
        /// ToArray makes a new array on each call, so a caller can change it without touching the
        /// recorded errors.
        /// </summary>
        public DataOrganizerProcessStatus[] GetCurrentDayError()
        {
            return errors.ToArray();
        }

        /// <summary>
        /// False for an empty list, true once any error has been added.
        /// </summary>
        public bool HasError()
        {
            return errors.Any();
        }

        /// <summary>
        /// Rebuilt on every read: each recorded status is cast to OperationResultStatus and passed
        /// to AddOnce on a fresh list, so the result follows the order the errors were added.
        /// </summary>
        public OperationResultStatus[] SystemLevelErrors
        {
            get
            {
                var result = new List<OperationResultStatus>();
                foreach (var error in errors)
                {
                    result.AddOnce((OperationResultStatus)error);
                }
                return result.ToArray();
            }
        }

        /// <summary>
        /// List.Contains uses the type's default equality and scans the recorded errors one by one.
        /// </summary>
        public bool HasError(DataOrganizerProcessStatus error)
        {
            return errors.Contains(error);
        }

        #endregion
    }
}
