using System.Runtime.Serialization;


namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// Administrator is 3, not 1, and values in between have no names.
    /// </summary>
    [DataContract]
    public enum ClockPrivilegeEnumeration : short
    {

        [EnumMember] User=0,
        [EnumMember]Administrator=3,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        AdminUser = 4,
        [EnumMember]
        DeviceAdmin = 5,
        [EnumMember]
        EmployeeUser = 6,
        [EnumMember]
        GeneralUser = 7,
        [EnumMember]
        Manager = 8,
        [EnumMember]
        Super = 9,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Admin = 10,
        [EnumMember]
        Normal = 11
    }
}
