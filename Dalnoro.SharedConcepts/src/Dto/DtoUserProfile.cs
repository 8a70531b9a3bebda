/*
 * Holds one per-user setting, keyed by user, setting code and application, with its value as text,
 * a modification stamp and the nested user, all serialized as data members.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoUserProfile: DtoBase
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _id;
        /// <summary>
        /// Non-nullable, unlike DtoUserActivity.UserId, so every profile carries a Guid even when
        /// none was assigned.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Guid _userId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _settingCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _settingValue;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _applicationId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _moseratedModifyDateJoz;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DtoUser _user;

        public DtoUserProfile() { }
        [DataMember]
        public int Id { get => _id; set => _id = value; }

        [DataMember]
        public Guid UserId { get => _userId; set => _userId = value; }

        [DataMember]
        public int SettingCode { get => _settingCode; set => _settingCode = value; }

        [DataMember]
        public string SettingValue { get => _settingValue; set => _settingValue = value; }

        [DataMember]
        public int ApplicationId { get => _applicationId; set => _applicationId = value; }

        /// <summary>
        /// The wire name comes from the property, ModifyDate, not from the backing field. The value
        /// is an int, not a DateTime, and is passed through unchanged.
        /// </summary>
        [DataMember]
        public int ModifyDate { get => _moseratedModifyDateJoz; set => _moseratedModifyDateJoz = value; }

        [DataMember]
        public DtoUser User { get => _user; set => _user = value; }
    }
}
