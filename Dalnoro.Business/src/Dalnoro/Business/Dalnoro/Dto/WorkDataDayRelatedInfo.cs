/*
 * Gathers what is known about one date for a work-data record: calendar status, work program,
 * shift, group, daily MorMam, over certification, data files, and employee and parameter-file
 * details. Each day also keeps its own error list. Errors go in through AddError and come out as a
 * copied array, as presence tests, or cast one by one to OperationResultStatus.
 */
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Dalnoro.Dto
{
    /// <summary>
    /// Calendar, Param, Mor&amp;Mam, over
    /// </summary>
    public class WorkDataDayRelatedInfo
    {

        public WorkDataDayRelatedInfo()
        {

        }

        public PersianDateTime DatePersian { get; set; }
        public DayTypeEnumeration DayTypeEnum { get; set; }
        public global::Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusCalenEnumeration CalendarDayStatusEnum { get; set; }
        public DayStatusEmployeeWorkProgramEnumeration? WorkProgramEnum { get; set; }
        public WorkDataShiftDayRelatedInfo Shift { get; set; }
        public WorkDataGroupDayRelatedInfo Group { get; set; }
        public WorkDataMorMamInfo DailyMorMam { get; set; }
        public WorkDataOverInfo OverCertification { get; set; }
        public WorkDataDataFileInfo[] DataFiles { get; set; }
        public WorkDataEmployeeDayRelatedInfo EmployeeDayRelatedInfo { get; set; }
        public WorkDataParamFileMonthlyDayRelatedInfo ParamFileMonthlyDayRelatedInfo { get; set; }
        public bool IsNotEmployee { get; set; }


        /// <summary>
        /// Keeps errors in the order added and allows duplicates. HasError(error) is true if the
        /// error was added at least once, and HasError() is true if anything was added.
        /// </summary>
        private readonly List<DataOrganizerProcessStatus> errorForThisDay = new List<DataOrganizerProcessStatus>();

        public void AddError(DataOrganizerProcessStatus processError)
        {
            errorForThisDay.Add(processError);
        }

        /// <summary>
        /// ToArray returns a copy, so changes to the result do not reach the stored list.
        /// </summary>
        public DataOrganizerProcessStatus[] GetCurrentDayError()
        {
            return errorForThisDay.ToArray();
        }

        public bool HasError()
        {
            return errorForThisDay.Any();
        }

        /// <summary>
        /// Builds a new array on every read, converting each recorded error with an explicit cast
        /// in insertion order. An empty list yields an empty array.
        /// </summary>
        public OperationResultStatus[] SystemLevelErrors
        {
            get
            {
                List<OperationResultStatus> errors = new List<OperationResultStatus>();
                foreach (DataOrganizerProcessStatus processStatus in errorForThisDay)
                {
                    errors.Add((OperationResultStatus)processStatus);
                }
                return errors.ToArray();
            }
        }

        public bool HasError(DataOrganizerProcessStatus error)
        {
            return errorForThisDay.Contains(error);
        }

    }
}
