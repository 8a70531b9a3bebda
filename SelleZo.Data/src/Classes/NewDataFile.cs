/*
 * Describes one recorded employee entry, with its date, time, status and device, as a data
 * contract. Three computed read-only properties sit on the stored fields: one joins Date and Time
 * into a Persian calendar value, and two read Status as CardNumberEnumeration, one with a floor
 * and one as is. None carries DataMember, so they are not serialized.
 */
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace SelleZo.Data.Classes
{
    [DataContract]
    public class NewDataFile
    {
        public NewDataFile()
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
        [DataMember]
        public int? DeviceNumber { get; set; }
        [DataMember]
        public int Duration { get; set; }
        [DataMember]
        public bool PrevDay { get; set; }
        [DataMember]
        public short Vt { get; set; }
        [DataMember]
        public bool Ac { get; set; }
        [DataMember]
        public int BranchCode { get; set; }
        public PersianDateTime DataFilePersiaDateTime
        {
            // Built anew on every get from Date and Time, so changing either field changes this
            // value.
            get { return Date.ToPersianDateTime().AddTimeFromInt(Time); }
        }

        public DalnoroDefinitions.CardNumberEnumeration ProcessedStatusEnum
        {
            get
            {
                var ret = DalnoroDefinitions.CardNumberEnumeration.NoExistCardNo;
                // Any Status numerically below EmployeeCars falls back to NoExistCardNo; at or
                // above it, the raw value is cast.
                if ((object) Status != null && Status >= ((byte) DalnoroDefinitions.CardNumberEnumeration.EmployeeCars))
                {
                    ret = (DalnoroDefinitions.CardNumberEnumeration) Status;
                }
                return ret;
            }
        }

        public DalnoroDefinitions.CardNumberEnumeration RealStatusEnum
        {
            get
            {
                // Straight cast with no floor, so a Status that matches no named member still
                // comes back as that number.
                return (DalnoroDefinitions.CardNumberEnumeration) Status;
            }
        }
    }
}
