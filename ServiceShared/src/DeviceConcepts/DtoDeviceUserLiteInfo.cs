/*
 * Data contract holding a user id, a first and last name, and an optional card number as a
 * nullable long. When there is no number, it is carried as nil rather than zero.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using Dalnoro.SharedConcepts;

namespace ServiceShared.DeviceConcepts
{
    [DataContract]
    public class DtoDeviceUserLiteInfo
    {
        public DtoDeviceUserLiteInfo()
        {

        }
        
        [DataMember]
        public int UserId { get; set; }
        
        [DataMember]
        public string FirstName { get; set; }
                                               
        [DataMember]
        public string LastName { get; set; }
        
        [DataMember]
        public long? UserCardNoInDevice { get; set; }

    }
}
