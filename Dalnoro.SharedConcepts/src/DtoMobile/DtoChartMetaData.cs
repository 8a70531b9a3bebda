/*
 * Pairs HeaderText with DataField strings, both marked so data contract serialization includes
 * them.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DtoMobile
{
    [DataContract]
    public class DtoChartMetaData
    {
        [DataMember]
        public string HeaderText { get; set; }
        [DataMember]
        public string DataField { get; set; }
    }
}
