/*
 * Carries one branch's logo as raw bytes keyed by its integer branch code; both properties are
 * data members, so both travel when the object is serialized.
 */
using System.Runtime.Serialization;

// ReSharper disable InconsistentNaming

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoBranchConfigLogo : DtoBase
    {
        #region Ctor

        // ReSharper disable once UnusedMember.Global
        public DtoBranchConfigLogo()
        {
        }

        #endregion

        #region Properties

        [DataMember]
        public int BranchCode { get; set; }

        [DataMember]
        public byte[] Logo { get; set; }

        #endregion
    }
}
