using System.Runtime.Serialization;

namespace ServiceShared.Enums
{
    /// <summary>
    /// The meal terms (vade) a user of a self-service device is active in.
    /// </summary>
    [DataContract]
    public enum ActiveTermEnum
    {
        /// <summary>
        /// Leaves the terms stored on the device as they are.
        /// </summary>
        [EnumMember]
        NoChange
    }
}
