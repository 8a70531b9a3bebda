/*
 * Defines the serializable data contracts for attendance calculation and clock operation results.
 * Each clock result type below derives from DtoClockOperationResult, so it carries the device
 * number, result status and extra info along with its own payload. Only members marked DataMember
 * enter the data contract.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.SharedConcepts.Dto
{
    #region calculation attendanceas
    [DataContract]
    public class DtoCalculationAttendance
    {
        /// <summary>
        /// Emp_No identifies the employee whose ErrorsAndFlags and DayData these are.
        /// </summary>
        [DataMember] public int Emp_No { get; set; }
        [DataMember] public DtoCalculationErrorsAndFlags ErrorsAndFlags { get; set; }
        /// <summary>
        /// This holds per-day detail. If a sender leaves it out, DataContractSerializer leaves it
        /// null, so check it before iterating.
        /// </summary>
        [DataMember] public DtoCalculationAttendanceDayData[] DayData { get; set; }

        [DataMember] public int Adi { get; set; }
        [DataMember] public int Ezafe1 { get; set; }
        [DataMember] public int Kasr { get; set; }
        [DataMember] public int CountOfDailyWithSalary { get; set; }
        [DataMember] public int CountOfDailyBh { get; set; }
        [DataMember] public int CountOfWithMams { get; set; }
        [DataMember] public int CountOfDailyMorSh { get; set; }

    }
    #endregion

    #region clock service DTO's
    [DataContract]
    public class DtoClockEmployeeOperationResult : DtoClockOperationResult
    {
        [DataMember] public DtoEmployeeSummaryInformation Employee { get; set; }
    }

    [DataContract]
    public class DtoClockEmployeeSummaryInfo : DtoClockOperationResult
    {
        [DataMember] public List<DtoEmployeeSummaryInformation> EmployeeSummaryInfo { get; set; }
    }

    [DataContract]
    public class DtoClockAttentanceRecordsCount : DtoClockOperationResult
    {
        /// <summary>
        /// These four counters are independent properties. Nothing here makes the successful,
        /// failed and already-existing counts add up to CountOfRecords.
        /// </summary>
        [DataMember] public int CountOfRecords { get; set; }
        [DataMember] public int CountOfSuccessfulRecords { get; set; }
        [DataMember] public int CountOfFailedRecords { get; set; }
        [DataMember] public int CountOfAlreadyExistRecords { get; set; }
    }

    [DataContract]
    public class DtoClockSetDateAndTimeResult : DtoClockOperationResult
    {
        [DataMember] public DateTime ServerDateTime { get; set; }
    }
    #endregion
}
