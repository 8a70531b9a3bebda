/*
 * Holds one record as a data contract, where only properties marked DataMember are written and
 * read by a data contract serializer.
 */
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoDataFile : DtoBase
    {
        [DataMember]
        public long Id { get; set; }
        [DataMember]
        public int Emp_No { get; set; }
        [DataMember]
        public string NationalId { get; set; }
        [DataMember]
        public int Date { get; set; }
        [DataMember]
        public int Time { get; set; }
        [DataMember]
        public short Status { get; set; }
        [DataMember]
        public bool Modify { get; set; }
        [DataMember]
        public byte Direction { get; set; }
        [DataMember]
        public int ApplicationId { get; set; }
        /// <summary>
        /// Nullable, so a record can carry no device number at all, while the plain int members
        /// fall back to zero when missing.
        /// </summary>
        [DataMember]
        public int? DeviceNumber { get; set; }

        [DataMember]
        public int Duration { get; set; }

        [DataMember]
        public bool PrevDay { get; set; }
        [DataMember]
        public DtoDevice Device { get; set; }
        /// <summary>
        /// Has no DataMember attribute, so the serializer leaves it out and it arrives unset after
        /// deserialization.
        /// </summary>
        public string CardTitle { get; set; }
        [DataMember]
        public short VT { get; set; }
        [DataMember]
        public string FullName { get; set; }
        [DataMember]
        public string LocTitle { get; set; }
    }
}
