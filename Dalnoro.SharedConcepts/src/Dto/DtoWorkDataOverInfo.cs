using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// Adds no members. It exists to give DtoOver its own contract type.
    /// </summary>
    [DataContract]
    // ReSharper disable once InconsistentNaming
    public class DtoWorkDataOverInfo : DtoOver
    {
    }
}
