/*
 * Status codes 7001 to 7012 for a data-organizer process, each pinned to an explicit number so a
 * stored or transmitted integer keeps its meaning if members are moved. The type is a data
 * contract, so DataContractSerializer writes a member as its EnumMember string, which here equals
 * the member name.
 */
using System.Runtime.Serialization;
namespace Dalnoro.ServiceShared.Definition.Dalnoro
{
    [DataContract(Name = "NewDataOrganizerProcessStatus")]
    public enum NewDataOrganizerProcessStatus
    {
        [EnumMember(Value = "DataOrganizerStatusUniqueEmployeeHasNoCalendarInDay")]
        DataOrganizerStatusUniqueEmployeeHasNoCalendarInDay = 7001,

        [EnumMember(Value = "DataOrganizerStatusAssignedShiftToEmployeeIsNotValid")]
        DataOrganizerStatusAssignedShiftToEmployeeIsNotValid = 7002,

        [EnumMember(Value = "DataOrganizerStatusAssignedShiftToGroupIsNotValidShiftIsNotValid")]
        DataOrganizerStatusAssignedShiftToGroupIsNotValidShiftIsNotValid = 7003,

        [EnumMember(Value = "DataOrganizerStatusGroupHasNoCalendarInDay")]
        DataOrganizerStatusGroupHasNoCalendarInDay = 7004,

        [EnumMember(Value = "DataOrganizerStatusWithEmployeeHasNoGroupInDay")]
        DataOrganizerStatusWithEmployeeHasNoGroupInDay = 7005,

        [EnumMember(Value = "DataOrganizerOrganizationCalendarIsNotDefinedInThisDay")]
        DataOrganizerOrganizationCalendarIsNotDefinedInThisDay = 7006,

        [EnumMember(Value = "DataOrganizerCurrentDayIsInInvalidMonthToViewOrEdit")]
        DataOrganizerCurrentDayIsInInvalidMonthToViewOrEdit = 7007,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        DayAssignedValueNotFound = 7008,
        GroupDayAssignmentNotFound = 7009,
        GroupNumberNotFound = 7010,
        OutOfAccessPeriod = 7011,
        ShiftNotFound = 7012
    }
}
