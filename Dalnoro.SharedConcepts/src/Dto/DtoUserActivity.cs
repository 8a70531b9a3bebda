/*
 * Records one user action for transfer: the user, application and menu, the time, the client
 * address and the entity, plus request and response text, timing, a checksum and flags. Every
 * property is a [DataMember] over a private, debugger-hidden field, with no logic or validation,
 * so whatever the sender sets is sent unchanged. The nested User object is serialized along with
 * the record.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoUserActivity: DtoBase
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _id;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Guid? _userId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _applicationId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime _activityDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _clientIp;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _menuCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private long? _entityId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _actionType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _description;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _entityType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _path;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _request;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _response;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _title;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _executionTime;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private long _checksum;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _isChanged;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _hasMoreInfo;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DtoUser _user;

        public DtoUserActivity() { }

        [DataMember]
        public int Id { get => _id; set => _id = value; }

        /// <summary>
        /// Nullable, unlike DtoUserProfile.UserId, so an activity can be recorded without a user.
        /// </summary>
        [DataMember]
        public Guid? UserId { get => _userId; set => _userId = value; }

        [DataMember]
        public int ApplicationId { get => _applicationId; set => _applicationId = value; }

        /// <summary>
        /// Defaults to DateTime.MinValue when never assigned; nothing here fills it in.
        /// </summary>
        [DataMember]
        public DateTime ActivityDate { get => _activityDate; set => _activityDate = value; }

        [DataMember]
        public string ClientIp { get => _clientIp; set => _clientIp = value; }

        [DataMember]
        public int MenuCode { get => _menuCode; set => _menuCode = value; }

        /// <summary>
        /// Nullable long, so an activity need not point at an entity; null is sent rather than 0.
        /// </summary>
        [DataMember]
        public long? EntityId { get => _entityId; set => _entityId = value; }

        [DataMember]
        public int ActionType { get => _actionType; set => _actionType = value; }

        [DataMember]
        public string Description { get => _description; set => _description = value; }

        [DataMember]
        public int EntityType { get => _entityType; set => _entityType = value; }

        [DataMember]
        public string Path { get => _path; set => _path = value; }

        /// <summary>
        /// Request and Response are unbounded strings sent in full, so large payloads make each
        /// record large.
        /// </summary>
        [DataMember]
        public string Request { get => _request; set => _request = value; }

        [DataMember]
        public string Response { get => _response; set => _response = value; }

        [DataMember]
        public string Title { get => _title; set => _title = value; }

        [DataMember]
        public int ExecutionTime { get => _executionTime; set => _executionTime = value; }

        /// <summary>
        /// Stored and sent as given; nothing in this class computes it or checks it against the
        /// other members.
        /// </summary>
        [DataMember]
        public long Checksum { get => _checksum; set => _checksum = value; }

        [DataMember]
        public bool IsChanged { get => _isChanged; set => _isChanged = value; }

        [DataMember]
        public bool HasMoreInfo { get => _hasMoreInfo; set => _hasMoreInfo = value; }

        /// <summary>
        /// The whole user object is serialized inside each activity. It is independent of UserId,
        /// so the two can disagree unless the sender keeps them in step.
        /// </summary>
        [DataMember]
        public DtoUser User { get => _user; set => _user = value; }
    }
}
