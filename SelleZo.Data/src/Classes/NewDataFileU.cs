/*
 * A serializable data contract with the same stored fields as NewDataFile, except that it drops
 * Vt, Ac, BranchCode and the computed date and status properties, and it adds IsInvalid.
 */
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts;
using MD.PersianDateTime;

namespace SelleZo.Data.Classes
{
    [DataContract]
    public class NewDataFileU
    {
        public NewDataFileU()
        {

        }
        [DataMember]
        public long Id { get; set; }
        
        [DataMember]
        public int EmpNo { get; set; }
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
        /// Nullable, so an entry with no device is kept as null rather than as device zero.
        /// </summary>
        [DataMember]
        public int? DeviceNumber { get; set; }
        [DataMember]
        public int Duration { get; set; }
        [DataMember]
        public bool PrevDay { get; set; }
        [DataMember]
        public bool IsInvalid { get; set; }
    }
}
