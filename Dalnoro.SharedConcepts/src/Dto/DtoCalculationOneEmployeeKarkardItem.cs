/*
 * Data contract for one item, keyed by a short Card_No and carrying three values of different
 * types.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoCalculationOneEmployeeKarkardItem
    {
        public DtoCalculationOneEmployeeKarkardItem()
        {
        }

        [DataMember]
        public short Card_No { get; set; }
        [DataMember]
        public int Value1 { get; set; }
        /// <summary>
        /// Nullable, unlike Value1, so an absent value can be told apart from 0.
        /// </summary>
        [DataMember]
        public int? Value2 { get; set; }
        [DataMember]
        public string Value3 { get; set; }
    }
}
