namespace Dalnoro.Report.Base;

/// <summary>
/// Values are explicit, so reordering members keeps their numbers. Employee = 0 is also the default
/// when no sort is set.
/// </summary>
public enum ReportsOrderByItemEnum
{
    Employee = 0,
    Section = 1,
    Card = 2,
    Date = 3,
    Group = 4,
    Position = 5,
    Grade = 6,
    EmpType = 7,
    NameFamily = 8,
    RemainTime = 9,
    NationalId = 10,
    LastTradod = 11,
    FamilyName = 12,
    PersNo = 13,
    // Names the other parts use that this enumeration lacked; their numbers are new.
    EmpIdentifier = 14,
    EmpNo = 15,
    EmployeeNo = 16,
    EmployeeNoOrPersonnelCode = 17,
    EmployeeNumber = 18,
    FamilyAndName = 19,
    FullName = 20,
    NationCode = 21,
    NationalCode = 22,
    None = 23,
    OrderByEmployee = 24,
    OrganizationPostCodeNo = 25
}
