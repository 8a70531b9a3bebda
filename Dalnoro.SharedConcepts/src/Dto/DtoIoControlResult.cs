namespace Dalnoro.SharedConcepts.Dto
{
    using System.Runtime.Serialization;

    /// <summary>
    /// For do some control in IN/OUT
    /// </summary>
    [DataContract]
    public class DtoIoControlResult
    {
        /// <summary>
        /// Identifies whose entry or exit was checked; Result is meaningful only together with this
        /// number.
        /// </summary>
        [DataMember]
        public int Emp_No { get; set; }
        /// <summary>
        /// The result of ctrl
        /// True : Ok
        /// </summary>
        [DataMember]
        public bool Result { get; set; }
    }
}
