/*
 * Carries a section number and title as a data contract, and the blank line after DataMember still
 * leaves Title serialized.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoSectionSummaryInformation : DtoBase
    {
        #region Property

        [DataMember]
        public int Sec_No { get; set; }

        [DataMember]

        public string Title { get; set; }

        #endregion
    }
}
