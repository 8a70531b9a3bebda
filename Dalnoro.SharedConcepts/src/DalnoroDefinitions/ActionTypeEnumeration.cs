/*
 * Names the kinds of user action as int codes 1 through 45, leaving zero undefined, so
 * default(ActionTypeEnumeration) matches no member. Only Login through FailToLogin carry a
 * WebExpositor resource id, and each id equals its member name; Unspecified and every later member
 * have none.
 */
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
        /// <summary>
        /// Zero has no member, so an uninitialized field holds a value that the data contract
        /// serializer rejects because it is not a declared enum member.
        /// </summary>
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
        /// <summary>
        /// Unspecified carries EnumMember but no WebExpositor attribute, so it has no resource id
        /// of its own.
        /// </summary>
        [EnumMember]
        Unspecified = 9,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Add = 10,
        [EnumMember]
        AddOrEdit = 11,
        [EnumMember]
        AssignRole = 12,
        [EnumMember]
        Create = 13,
        [EnumMember]
        CreateNew = 14,
        [EnumMember]
        CreateNewEntity = 15,
        [EnumMember]
        Created = 16,
        [EnumMember]
        Fetch = 17,
        [EnumMember]
        Get = 18,
        [EnumMember]
        GetList = 19,
        [EnumMember]
        Inquiry = 20,
        [EnumMember]
        Insert = 21,
        [EnumMember]
        LogGeneral = 22,
        [EnumMember]
        Modified = 23,
        [EnumMember]
        Modify = 24,
        [EnumMember]
        Query = 25,
        [EnumMember]
        Read = 26,
        [EnumMember]
        Remove = 27,
        [EnumMember]
        Report = 28,
        [EnumMember]
        Retrieve = 29,
        [EnumMember]
        Retrieved = 30,
        [EnumMember]
        Save = 31,
        [EnumMember]
        Search = 32,
        [EnumMember]
        Select = 33,
        [EnumMember]
        Sensitive = 34,
        [EnumMember]
        Update = 35,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Créer = 36,
        [EnumMember]
        DeleteSingle = 37,
        [EnumMember]
        Editer = 38,
        [EnumMember]
        GetSingle = 39,
        [EnumMember]
        ListMorMam = 40,
        [EnumMember]
        ManualAttendanceDailyMorMam = 41,
        [EnumMember]
        MorMamRemove = 42,
        /// <summary>
        /// Serialized by name with its accented letters, as Créer (36) is; a spelling without the
        /// accents does not match either member.
        /// </summary>
        [EnumMember]
        Récupérer = 43,
        [EnumMember]
        Supprimer = 44,
        /// <summary>
        /// The highest code is 45, so a new action takes 46. Codes 10 to 35 run in alphabetical
        /// order, but placing a new name at its alphabetical spot would mean renumbering later
        /// members.
        /// </summary>
        [EnumMember]
        UpdateSingle = 45
    }
}
