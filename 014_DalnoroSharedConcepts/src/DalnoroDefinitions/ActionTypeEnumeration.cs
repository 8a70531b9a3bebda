using System.Runtime.Serialization;
using Dalnoro.Common;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// Values start at 1 and each has a display resource; keep numbers stable since activity
    /// records sort by action.
    /// </summary>
    [DataContract]
    public enum ActionTypeEnumeration
    {
        [EnumMember]
        [WebExpositor(ResourceId = "Login")]
        Login = 1,

        [EnumMember]
        [WebExpositor(ResourceId = "Logout")]
        Logout = 2,

        [EnumMember]
        [WebExpositor(ResourceId = "View")]
        View = 3,

        [EnumMember]
        [WebExpositor(ResourceId = "Edit")]
        Edit = 4,

        [EnumMember]
        [WebExpositor(ResourceId = "Delete")]
        Delete = 5,

        [EnumMember]
        [WebExpositor(ResourceId = "New")]
        New = 6,

        [EnumMember]
        [WebExpositor(ResourceId = "ServiceRequestResponse")]
        ServiceRequestResponse = 7,

        [EnumMember]
        [WebExpositor(ResourceId = "FailToLogin")]
        FailToLogin = 8,
        [EnumMember]
        Unspecified = 9
    }
}
