/*
 * Serializable data contract pairing a field title with its KarkardFieldName.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoPayrollFieldInfo
    {
        [DataMember]
        public string FieldTitle { get; set; }

        [DataMember]
        public string KarkardFieldName { get; set; }
    }
}
