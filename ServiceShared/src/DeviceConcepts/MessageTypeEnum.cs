namespace ServiceShared.DeviceConcepts
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Kind of a message sent to a device or shown by a monitoring agent; other values are
    /// validation statuses carried as they are.
    /// </summary>
    [DataContract]
    public enum MessageTypeEnum
    {
        [EnumMember]
        AgentProperty1
    }
}
