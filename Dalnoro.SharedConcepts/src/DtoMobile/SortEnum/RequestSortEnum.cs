using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DtoMobile.SortEnum
{
    /// <summary>
    /// Values are fixed explicitly and start at 1, so default(RequestSortEnum), which is 0, matches
    /// no member. DataContractSerializer writes enums by member name and cannot write an unnamed
    /// value, so callers must set a member before sending. Keep the existing numbers when adding
    /// members.
    /// </summary>
    [DataContract]
    public enum RequestSortEnum : short
    {
        [EnumMember]
        NameFamily = 1,
        [EnumMember]
        CardTitle = 2,
        [EnumMember]
        StartDate = 3,
        [EnumMember]
        Duration = 4,
        [EnumMember]
        RequestId = 5,
        [EnumMember]
        SubmittingDate = 6,
        [EnumMember]
        Name = 7,
        [EnumMember]
        Family = 8,
        [EnumMember]
        EmpNo = 9,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Card_No = 10,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        RequestNO = 11,
        [EnumMember]
        RequestNumber = 12
    }
}
