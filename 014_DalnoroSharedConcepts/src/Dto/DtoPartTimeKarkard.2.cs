using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// Without DataContract on this class, these DataMember attributes have effect only if the base
    /// class is a data contract.
    /// </summary>
    public class DtoPartTimeKarkard : DtoPartTime
    {
        [DataMember]
        public int Hour { get; set; }

        [DataMember]
        public int Minute { get; set; }

        [DataMember]
        public int Kasr_Esth { get; set; }
    }
}
