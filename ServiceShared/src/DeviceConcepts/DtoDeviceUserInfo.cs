/*
 * Holds one device user's identity, credentials, privilege, card, biometric and image data as a
 * data contract with every property serialized. It only carries values: the constructor allocates
 * empty finger and face lists, and five members start from initializer defaults instead of their
 * type's zero value.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ServiceShared.DeviceConcepts
{
    [DataContract]
    public partial class DtoDeviceUserInfo
    {
        public DtoDeviceUserInfo()
        {
            // Both lists start empty rather than null, so entries can be added right after
            // construction, though the setters still allow replacing either list with null.
            FingerDataList = new List<DtoDeviceFingerData>();
            FaceDataList = new List<DtoDeviceFaceData>();
        }

        [DataMember]
        public uint UserId { get; set; }
        [DataMember]
        public string FirstName { get; set; }
        [DataMember]
        public string LastName { get; set; }
        [DataMember]
        public string UserName { get; set; }
        [DataMember]
        public string Password { get; set; }
        [DataMember]
        public Dalnoro.SharedConcepts.DalnoroDefinitions.ClockPrivilegeEnumeration Privilege { get; set; }
        [DataMember]
        public int AuthenticationType { get; set; }
        [DataMember]
        public bool IsEnable { get; set; }
        [DataMember]
        public uint CardId { get; set; }

        [DataMember]
        public List<DtoDeviceFingerData> FingerDataList { get; set; }
        [DataMember]
        public List<DtoDeviceFaceData> FaceDataList { get; set; }

        /// <summary>
        /// These counts are stored independently; nothing here ties them to the lengths of the two
        /// lists.
        /// </summary>
        [DataMember]
        public int NumberOfFace { get; set; }
        [DataMember]
        public int NumberOfFinger { get; set; }
        [DataMember]
        public byte[] EmployeeImage { get; set; }

        /// <summary>
        /// Both term fields default to NoChange.
        /// </summary>
        [DataMember]
        public ServiceShared.Enums.ActiveTermEnum VadeNo1To8 { get; set; } = Enums.ActiveTermEnum.NoChange;
        [DataMember]
        public ServiceShared.Enums.ActiveTermEnum VadeNo9To16 { get; set; } = Enums.ActiveTermEnum.NoChange;
        /// <summary>
        /// ExpireDate and MaxMeals start at -1 rather than 0.
        /// </summary>
        [DataMember]
        public int ExpireDate { get; set; } = -1;
        [DataMember]
        public int MaxMeals { get; set; } = -1;

        [DataMember]
        public bool IsPresale { get; set; } = false;
    }
}
