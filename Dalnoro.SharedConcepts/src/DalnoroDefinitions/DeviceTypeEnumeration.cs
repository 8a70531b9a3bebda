namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// There is no DataContract; TimeAttendance is 0, the default.
    /// </summary>
    public enum DeviceTypeEnumeration:short
    {
        TimeAttendance = 0,
        Restaurant = 1,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        Attendance = 2,
        Self = 3,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        Clock = 4
    }
}
