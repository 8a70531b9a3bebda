/*
 * Serializes a record keyed by RefNumber for an employee, with Int32-encoded Persian start and end
 * dates. It can attach a card and an employee view. It also derives a non-serialized day span from
 * those dates through MD.PersianDateTime, computed lazily and cached in a private field.
 */
using System;
using System.Runtime.Serialization;
using Dalnoro.Common;
using MD.PersianDateTime;
namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoMor_Mam : DtoBase
    {
        [DataMember]
        public Int64 RefNumber { get; set; }
        [DataMember]
        public String SerialNumber { get; set; }
        [DataMember]
        public Int32 Emp_No { get; set; }
        [DataMember]
        public Int32 S_Date { get; set; }
        [DataMember]
        public Nullable<Int32> E_Date { get; set; }
        [DataMember]
        public Int32 Requested { get; set; }
        [DataMember]
        public Int32 Issue_Date { get; set; }
        [DataMember]
        public Int16 Type { get; set; }
        [DataMember]
        public String Babat { get; set; }
        [DataMember]
        public Nullable<Int16> Inc_Type { get; set; }

        /// <summary>
        /// This serialized value is separate from StandardRequestedInDays below; neither one is
        /// used to compute the other.
        /// </summary>
        [DataMember]
        public Int32 StandardRequested { get; set; }
        public Int32 StandardRequestedInDays
        {
            get
            {
                // An open-ended record with no E_Date reports 999. This check runs before the
                // cache is read or written, so 999 is never cached.
                if (!E_Date.HasValue) return 999; 
                // Once filled, the cache is returned as is, without reading S_Date or E_Date
                // again.
                if (m_StandardRequestedInDays.HasValue)
                    return m_StandardRequestedInDays.Value;
                PersianDateTime ds, de;
                de = Conversion.ConvertPersianDate(E_Date.Value);
                ds = Conversion.ConvertPersianDate(S_Date);
                // Start is passed first and end second, and the result is stored unchanged as the
                // day span.
                Int32 diff = PersianDateTime.DateDiff(ds, de);
                m_StandardRequestedInDays = diff;
                return m_StandardRequestedInDays.Value;
            }
        }


        [DataMember]
        public Guid UserId { get; set; }
        [DataMember]
        public DateTime LastModifyDate { get; set; }

        [DataMember]
        public DtoCard Card { get; set; }
        [DataMember]
        public DtoEmployee ViewEmployee { get; set; }

        //Clone
        public Object Clone() => this.CloneObject();
        /// <summary>
        /// This field has no DataMember, so a deserialized copy starts with it empty and computes
        /// the span on its first read.
        /// </summary>
        Int32? m_StandardRequestedInDays;
    }
}
