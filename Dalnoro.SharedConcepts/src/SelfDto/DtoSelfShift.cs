/*
 * Describes one shift for serialization by extending DtoBase. It holds a number, a title, a type,
 * two pairs of integer times, eight separate Term flags and SST.
 */
using Dalnoro.SharedConcepts.Dto;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.SelfDto
{
    [DataContract]
    public class DtoSelfShift : DtoBase
    {
        [DataMember]
        public short Shift_No { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public short Shift_Type { get; set; }

        [DataMember]
        public int Start_Time { get; set; }

        [DataMember]
        public int End_Time { get; set; }

        /// <summary>
        /// The Rz times are stored apart from Start_Time and End_Time, and nothing here links or
        /// checks the two pairs.
        /// </summary>
        [DataMember]
        public int Start_TimeRz { get; set; }

        [DataMember]
        public int End_TimeRz { get; set; }

        [DataMember]
        public int BranchCode { get; set; }

        /// <summary>
        /// Term1 through Term8 are independent flags rather than a collection, so adding a ninth
        /// needs a new member.
        /// </summary>
        [DataMember]
        public bool Term1 { get; set; }

        [DataMember]
        public bool Term2 { get; set; }

        [DataMember]
        public bool Term3 { get; set; }

        [DataMember]
        public bool Term4 { get; set; }

        [DataMember]
        public bool Term5 { get; set; }

        [DataMember]
        public bool Term6 { get; set; }

        [DataMember]
        public bool Term7 { get; set; }

        [DataMember]
        public bool Term8 { get; set; }

        /// <summary>
        /// SST is a byte, so it holds values from 0 to 255.
        /// </summary>
        [DataMember]
        public byte SST { get; set; }
    }
}
