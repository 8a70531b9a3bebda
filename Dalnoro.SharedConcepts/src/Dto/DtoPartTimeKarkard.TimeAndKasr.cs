using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// DataContract on this class is required for these DataMember attributes to take effect, since the
    /// base class is a data contract.
    /// </summary>
    [DataContract]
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
