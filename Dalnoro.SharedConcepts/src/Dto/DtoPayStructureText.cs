/*
 * A serializable record pairing an expression string with a result, a type string, a
 * left-alignment flag and an optional length.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto {
    [DataContract]
    public class DtoPayStructureText : DtoBase {
        #region Property

        /// <summary>
        /// Nullable, so a missing length serializes as null rather than zero.
        /// </summary>
        [DataMember] public decimal? LenChr { get; set; }
        [DataMember] public string Exper_ { get; set; }
        [DataMember] public string Result { get; set; }
        [DataMember] public string Type { get; set; }
        [DataMember] public bool C_Left { get; set; }
        [DataMember] public int ID { get; set; }

        #endregion
    }
}
