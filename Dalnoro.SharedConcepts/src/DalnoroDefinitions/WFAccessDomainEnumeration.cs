using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    ///     انتخاب نوع کاربر از نظر دسترسی اش به قسمت های گردش کار
    /// </summary>
    [DataContract]
    public enum WfAccessDomainEnumeration
    {
        /// <summary>
        ///     ادمین
        /// </summary>
        [EnumMember]
        Admin = 1,

        /// <summary>
        ///     کاربر عادی یا سرپرست
        /// </summary>
        [EnumMember]
        NormalUser = 2,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        All = 3,
        [EnumMember]
        FollowupDomain = 4,
        [EnumMember]
        ManageAllUsers = 5,
        [EnumMember]
        MidanoCustomerUser = 6,
        [EnumMember]
        NamelessUser = 7
    }
}
