/*
 * Holds branch-level parameter values for serialization: a branch code, a start day, several flags
 * and the CU and CT fields.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.SelfDto
{
    [DataContract]
    public class DtoSelfParamFile
    {
        [DataMember]
        public int BranchCode { get; set; }

        [DataMember]
        public int Start_Day { get; set; }

        [DataMember]
        public bool Cno_Eq_Pno { get; set; }

        [DataMember]
        public bool Conv_C2P { get; set; }

        [DataMember]
        public bool ActiveDirectory { get; set; }

        [DataMember]
        public bool Pos_Need { get; set; }

        [DataMember]
        public string CU { get; set; }

        /// <summary>
        /// CT is nullable, so a missing value serializes as null instead of zero.
        /// </summary>
        [DataMember]
        public short? CT { get; set; }

        [DataMember]
        public bool K_UPC { get; set; }
    }
}
