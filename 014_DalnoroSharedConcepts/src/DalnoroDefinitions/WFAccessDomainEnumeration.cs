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
        NormalUser = 2
    }
}
