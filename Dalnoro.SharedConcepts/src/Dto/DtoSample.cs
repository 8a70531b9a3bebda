/*
 * Holds one sample record as flat, settable properties, each marked with the DataMember attribute
 * from System.Runtime.Serialization. There are no methods or logic, so values move only through
 * the property getters and setters.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    public class DtoSample
    {
        /// <summary>
        /// Code is a non-nullable int, so an unset instance reports 0 rather than null.
        /// </summary>
        [DataMember]
        public int Code { get; set; }

        /// <summary>
        /// Title is null until set.
        /// </summary>
        [DataMember]
        public string Title { get; set; }

        /// <summary>
        /// SampleType is non-nullable, so an unset instance carries 0.
        /// </summary>
        [DataMember]
        public short SampleType { get; set; }

        /// <summary>
        /// ShortValue1 through ShortValue28 are nullable, so an absent value (null) stays distinct
        /// from a stored 0, and a new instance holds null in each.
        /// </summary>
        [DataMember]
        public short? ShortValue1 { get; set; }

        [DataMember]
        public short? ShortValue2 { get; set; }

        [DataMember]
        public short? ShortValue3 { get; set; }

        [DataMember]
        public short? ShortValue4 { get; set; }

        [DataMember]
        public short? ShortValue5 { get; set; }

        [DataMember]
        public short? ShortValue6 { get; set; }

        [DataMember]
        public short? ShortValue7 { get; set; }

        [DataMember]
        public short? ShortValue8 { get; set; }

        [DataMember]
        public short? ShortValue9 { get; set; }

        [DataMember]
        public short? ShortValue10 { get; set; }

        [DataMember]
        public short? ShortValue11 { get; set; }

        [DataMember]
        public short? ShortValue12 { get; set; }

        [DataMember]
        public short? ShortValue13 { get; set; }

        [DataMember]
        public short? ShortValue14 { get; set; }

        [DataMember]
        public short? ShortValue15 { get; set; }

        [DataMember]
        public short? ShortValue16 { get; set; }

        [DataMember]
        public short? ShortValue17 { get; set; }

        [DataMember]
        public short? ShortValue18 { get; set; }

        [DataMember]
        public short? ShortValue19 { get; set; }

        [DataMember]
        public short? ShortValue20 { get; set; }

        [DataMember]
        public short? ShortValue21 { get; set; }

        [DataMember]
        public short? ShortValue22 { get; set; }

        [DataMember]
        public short? ShortValue23 { get; set; }

        [DataMember]
        public short? ShortValue24 { get; set; }

        [DataMember]
        public short? ShortValue25 { get; set; }

        [DataMember]
        public short? ShortValue26 { get; set; }

        [DataMember]
        public short? ShortValue27 { get; set; }

        /// <summary>
        /// ShortValue28 is the last numbered slot; a further value needs another property declared
        /// the same way.
        /// </summary>
        [DataMember]
        public short? ShortValue28 { get; set; }
    }
}
