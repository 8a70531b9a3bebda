/*
 * Plain data classes carry the results of a calculation run for each employee and each day, shaped
 * for serialization across a service boundary. Classes marked DataContract are serialized member
 * by member, so only properties tagged DataMember travel, and renaming a tagged property changes
 * its name on the wire. The attendance record nests its per-day entries in an array. Records at
 * both the day and the employee level carry errors and data file arrays. Nothing here computes
 * values; callers fill them.
 */
using System;
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// Has no DataContract attribute, so the data contract serializer treats it as a plain type and
    /// includes all of its public read/write properties.
    /// </summary>
    public class DtoNewCalculationDayErrorInfo
    {
        public int Date { get; set; }

        public OperationResultStatus[] Errors { get; set; }
    }

    /// <summary>
    /// One filter condition. Field picks the daily value to test, and the nullable members hold its
    /// bounds or flag. A null member means not set, which is distinct from zero or false.
    /// </summary>
    [DataContract]
    public class DtoNewCalculationDailyTrubleshootingCondition
    {
        [DataMember]
        public DailyTrubleshootingFieldEnumeration Field { get; set; }

        [DataMember]
        public int? IntergerMaxValue { get; set; }

        [DataMember]
        public int? IntergerMinValue { get; set; }

        [DataMember]
        public bool? BoolValue { get; set; }
    }


    /// <summary>
    /// Holds only identity, errors and data files for one employee-day, without the counters of the
    /// troubleshooting record below.
    /// </summary>
    [DataContract]
    public class DtoNewCalculationEmployeeDayAttendance
    {
        [DataMember]
        public long Emp_No { get; set; }

        [DataMember]
        public DtoNewCalculationErrorsAndFlags ErrorsAndFlags { get; set; }

        [DataMember]
        public int Date { get; set; }

        [DataMember]
        public DtoNewCalculationDataFile[] DataFiles { get; set; }
    }

    /// <summary>
    /// Flattens one employee-day into counters. Unset int members stay 0, so a zero is
    /// indistinguishable from a value that was never filled.
    /// </summary>
    [DataContract]
    public class DtoNewCalculationDailyTrubleshooting
    {
        [DataMember]
        public long Emp_No { get; set; }

        [DataMember]
        public DtoNewCalculationErrorsAndFlags ErrorsAndFlags { get; set; }

        [DataMember]
        public int Date { get; set; }

        [DataMember]
        public CalculationDayAbsentStateEnumeration AbsentState { get; set; }

        [DataMember]
        public bool IncompleteTraffic { get; set; }

        [DataMember]
        public int Delay { get; set; }

        [DataMember]
        public int Hurry { get; set; }

        [DataMember]
        public int Kasr { get; set; }

        [DataMember]
        public int ServiceDelay { get; set; }

        [DataMember]
        public int MovajahDelay { get; set; }

        [DataMember]
        public int HourlyMor { get; set; }

        [DataMember]
        public int HourlyMam { get; set; }

        [DataMember]
        public int Ezafe1 { get; set; }

        [DataMember]
        public int Ezafe2 { get; set; }

        [DataMember]
        public int NightWork { get; set; }

        [DataMember]
        public int HolidayWorking { get; set; }

        [DataMember]
        public DtoNewCalculationDataFile[] DataFiles { get; set; }
    }

    /// <summary>
    /// One entry of DtoNewCalculationAttendance.DayData. DayStatus is a raw int, and Flags, Errors
    /// and DataFiles stay null unless filled.
    /// </summary>
    [DataContract]
    public class DtoNewCalculationAttendanceDayData
    {
        [DataMember]
        public int Date { get; set; }

        [DataMember]
        public int DayStatus { get; set; }

        [DataMember]
        public CalculationProcessFlags[] Flags { get; set; }

        [DataMember]
        public OperationResultStatus[] Errors { get; set; }

        [DataMember]
        public DtoNewCalculationDataFile[] DataFiles { get; set; }
    }


    /// <summary>
    /// The totals sit beside the per-day breakdown in DayData as stored values. Nothing here
    /// derives them from DayData or keeps the two consistent.
    /// </summary>
    [DataContract]
    public class DtoNewCalculationAttendance
    {

        [DataMember]
        public long Emp_No { get; set; }

        [DataMember]
        public DtoNewCalculationErrorsAndFlags ErrorsAndFlags { get; set; }

        [DataMember]
        public DtoNewCalculationAttendanceDayData[] DayData { get; set; }

        [DataMember]
        public int Adi { get; set; }

        [DataMember]
        public int Ezafe1 { get; set; }

        [DataMember]
        public int Kasr { get; set; }

        [DataMember]
        public int CountOfDailyWithSalary { get; set; }

        [DataMember]
        public int CountOfDailyBh { get; set; }

        [DataMember]
        public int CountOfWithMams { get; set; }

        [DataMember]
        public int CountOfDailyMorSh { get; set; }


    }

}
