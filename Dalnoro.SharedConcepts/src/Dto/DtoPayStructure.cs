/*
 * Describes one field of a pay format as a serializable contract: an expression, its length, a
 * field name, an alignment flag and a field type code.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto {
    [DataContract]
    public class DtoPayStructure : DtoBase {
        #region Property

        [DataMember] public int Id { get; set; }
        [DataMember] public short PayFormat { get; set; }
        [DataMember] public string Expression { get; set; }
        /// <summary>
        /// Length and FieldType are short, so a value above 32767 cannot be stored.
        /// </summary>
        [DataMember] public short Length { get; set; }
        [DataMember] public string FieldName { get; set; }
        [DataMember] public bool IsLeftAlign { get; set; }
        [DataMember] public short FieldType { get; set; }

        #endregion
    }
}
