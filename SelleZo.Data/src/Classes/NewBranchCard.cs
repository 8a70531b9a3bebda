/*
 * Holds one card entry linked to a branch through BranchCode, as a plain data contract with no
 * logic in which every property is a DataMember.
 */
using System.Runtime.Serialization;

namespace SelleZo.Data.Classes
{
    [DataContract]
    public class NewBranchCard
    {
        public NewBranchCard()
        {

        }
        [DataMember]
        public int Id { get; set; }
        /// <summary>
        /// CardNo is a short while Id is an int, so card numbers stay within the short range, at
        /// most 32767.
        /// </summary>
        [DataMember]
        public short CardNo { get; set; }
        [DataMember]
        public int BranchCode { get; set; }
        [DataMember]
        public string Title { get; set; }
        [DataMember]
        public string SubTitle { get; set; }
        [DataMember]
        public string OneTitle { get; set; }
        [DataMember]
        public bool RepActive { get; set; }
        [DataMember]
        public bool SysActive { get; set; }
        [DataMember]
        public int ReportOrder { get; set; }
        [DataMember]
        public short RsType { get; set; }
        [DataMember]
        public int WfLimitValue { get; set; }
    }
}
