/*
 * Carries a position number and title as a data contract for serialization.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoPosition : DtoBase
    {
        #region Property

        [DataMember]
        public int Pos_No { get; set; }

        [DataMember]
        public string Title { get; set; }

        #endregion
    }
}
