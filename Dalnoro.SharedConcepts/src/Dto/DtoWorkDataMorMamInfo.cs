using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// Adds no members. It exists to give DtoMor_Mam its own contract type.
    /// </summary>
    [DataContract]
    // ReSharper disable once InconsistentNaming
    public class DtoWorkDataMorMamInfo : DtoMor_Mam
    {
    }
}
