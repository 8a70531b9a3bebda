/*
 * Describes one device-level entry that ties an employee number to a device number, with a
 * password string and four independent boolean flags; all eight properties are data members.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoDeviceSpecialCard
    {
        #region Ctor

        // ReSharper disable once EmptyConstructor
        public DtoDeviceSpecialCard()
        {
        }

        #endregion

        #region Properties

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int Emp_No { get; set; }

        [DataMember]
        public int DeviceNumber { get; set; }

        /// <summary>
        /// Kept and serialized exactly as assigned; this type does no hashing or masking.
        /// </summary>
        [DataMember]
        public string Password { get; set; }


        [DataMember]
        public bool WithoutFP { get; set; }

        [DataMember]
        public bool Unauthorized { get; set; }

        [DataMember]
        public bool FingerPrint { get; set; }

        [DataMember]
        public bool Face { get; set; }

        #endregion
    }
}
