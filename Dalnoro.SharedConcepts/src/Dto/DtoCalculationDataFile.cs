/*
 * Serializable record of one calculation data entry: int-encoded date and time, a duration, a
 * PrevDay flag, a short status, TimeP and an optional device number.
 */
using System.Runtime.Serialization;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoCalculationDataFile
    {
        [DataMember]
        public int Date { get; set; }
        [DataMember]
        public int Time { get; set; }
        [DataMember]
        public int Duration { get; set; }
        [DataMember]
        public bool PrevDay { get; set; }
        [DataMember]
        public short Status { get; set; }

        [DataMember]
        public int TimeP { get; set; }
        /// <summary>
        /// Nullable, so null means no device, which is distinct from device zero.
        /// </summary>
        [DataMember]
        public int? DeviceNumber { get; set; }
    }
}
