/*
 * Names the kinds of entity the program refers to, as an int-backed data contract. General to
 * Session (1 to 11) each carry a resource key, Unspecified is 12, and the remaining members follow
 * from 13. The number 29 is skipped, so a raw 29 names no entity, and no member holds 0.
 */
using System.Runtime.Serialization;
using Dalnoro.Common;
namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// The values run 1 to 11. ParmFile uses the resource key "ParamFile" and Over uses "OverWork".
    /// </summary>
    [DataContract]
    public enum EntityTypeEnumeration : int
    {
        [EnumMember]
        [WebExpositor(ResourceId = "General")]
        General = 1,

        [EnumMember]
        [WebExpositor(ResourceId = "Employee")]
        Employee = 2,

        [EnumMember]
        [WebExpositor(ResourceId = "Section")]
        Section = 3,

        /// <summary>
        /// Shift (4) and Shifts (50) differ only by a plural s but are distinct values.
        /// </summary>
        [EnumMember]
        [WebExpositor(ResourceId = "Shift")]
        Shift = 4,

        [EnumMember]
        [WebExpositor(ResourceId = "Group")]
        Group = 5,

        /// <summary>
        /// ParmFile (6) shows the resource key ParamFile, yet a separate member named ParamFile
        /// holds 40. The two names map to different numbers, so comparing against one does not
        /// match the other.
        /// </summary>
        [EnumMember]
        [WebExpositor(ResourceId = "ParamFile")]
        ParmFile = 6,

        /// <summary>
        /// MorMam (7) and Mor_Mam (37) are likewise distinct values, as are Over (8), Overtime (39)
        /// and VerticalOver (56).
        /// </summary>
        [EnumMember]
        [WebExpositor(ResourceId = "MorMam")]
        MorMam = 7,

        [EnumMember]
        [WebExpositor(ResourceId = "OverWork")]
        Over = 8,

        [EnumMember]
        [WebExpositor(ResourceId = "User")]
        User = 9,

        [EnumMember]
        [WebExpositor(ResourceId = "Log")]
        Log = 10,

        [EnumMember]
        [WebExpositor(ResourceId = "Session")]
        Session = 11,
        /// <summary>
        /// Unspecified is 12 rather than 0, so a zero-initialised field of this type is not
        /// Unspecified.
        /// </summary>
        [EnumMember]
        Unspecified = 12,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Attendance = 13,
        [EnumMember]
        Branch = 14,
        [EnumMember]
        BranchConfig = 15,
        [EnumMember]
        Calendar = 16,
        [EnumMember]
        Card = 17,
        [EnumMember]
        ClosedLoop = 18,
        [EnumMember]
        ClosedLoopGroup = 19,
        [EnumMember]
        CourseTerm = 20,
        [EnumMember]
        DataFile = 21,
        [EnumMember]
        EZReason = 22,
        [EnumMember]
        EmpShifts = 23,
        [EnumMember]
        EmpYearSpecs = 24,
        [EnumMember]
        EmployeeExtendedInfo = 25,
        [EnumMember]
        EmployeeFile = 26,
        [EnumMember]
        EmployeeIsCutHistories = 27,
        [EnumMember]
        EmployeeLocation = 28,
        [EnumMember]
        GroupShiftDefinition = 30,
        [EnumMember]
        GuestCar = 31,
        [EnumMember]
        HospitalProductivity = 32,
        [EnumMember]
        IncludedItem = 33,
        [EnumMember]
        Location = 34,
        [EnumMember]
        LogEmployee = 35,
        [EnumMember]
        Message = 36,
        [EnumMember]
        Mor_Mam = 37,
        [EnumMember]
        Notification = 38,
        [EnumMember]
        Overtime = 39,
        [EnumMember]
        ParamFile = 40,
        [EnumMember]
        Person = 41,
        [EnumMember]
        Position = 42,
        [EnumMember]
        Radeh = 43,
        [EnumMember]
        Reception = 44,
        [EnumMember]
        ResourceInformationBranch = 45,
        [EnumMember]
        ResourceInformationGrade = 46,
        [EnumMember]
        Sample = 47,
        [EnumMember]
        ServOpnion = 48,
        [EnumMember]
        Service = 49,
        [EnumMember]
        Shifts = 50,
        [EnumMember]
        SpecialGroup = 51,
        [EnumMember]
        SpecialOccasions = 52,
        [EnumMember]
        UserAccess = 53,
        [EnumMember]
        UserAccessGroup = 54,
        [EnumMember]
        UserAccount = 55,
        [EnumMember]
        VerticalOver = 56,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        EmpType = 57,
        [EnumMember]
        MonthSpec = 58,
        [EnumMember]
        TotalForPersonnelWorkingHourAndMinute = 59,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        درب = 60,
        /// <summary>
        /// Members 60 to 64 use non-Latin identifiers. DataContractSerializer writes enum members
        /// by name, so renaming any of them changes the serialized text while the number stays the
        /// same.
        /// </summary>
        [EnumMember]
        دستگاه = 61,
        [EnumMember]
        عملکرد_دستگاه = 62,
        [EnumMember]
        قالب_اثر_انگشت = 63,
        [EnumMember]
        محصول = 64
    }
}
