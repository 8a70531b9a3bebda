/*
 * Serializable data contract carrying a payroll file as raw bytes, together with its file name and
 * pay format.
 */
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoPayrollFile
    {
        [DataMember]
        public PayFormatEnumeration PayFormat { get; set; }

        [DataMember]
        public string FileName { get; set; }

        [DataMember]
        public byte[] BytesOfFile { get; set; }
    }
}
