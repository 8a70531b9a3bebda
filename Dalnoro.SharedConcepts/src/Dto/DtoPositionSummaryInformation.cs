/*
 * Carries the same number and title pair as DtoPosition under a separate contract type, so the two
 * serialize as distinct types.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto {
    [DataContract]
    public class DtoPositionSummaryInformation : DtoBase {
        #region Property

        [DataMember]
        public int Pos_No { get; set; }

        [DataMember]
        public string Title { get; set; }

        #endregion
    }
}
