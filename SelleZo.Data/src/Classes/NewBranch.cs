/*
 * Carries one branch's contact and manager details as a data contract; every property is a
 * DataMember, so all of them are serialized.
 */
using System.Runtime.Serialization;

namespace SelleZo.Data.Classes
{
    [DataContract]
    public class NewBranch
    {
        public NewBranch()
        {

        }
        [DataMember]
        public int BranchCode { get; set; }
        [DataMember]
        public string Title { get; set; }
        [DataMember]
        public string Address { get; set; }
        [DataMember]
        public string Email { get; set; }
        [DataMember]
        public string Tel { get; set; }
        [DataMember]
        public string Fax { get; set; }
        [DataMember]
        public string Mobile { get; set; }
        /// <summary>
        /// Nullable, so a branch with no manager is sent as null rather than as employee zero.
        /// </summary>
        [DataMember]
        public int? ManagerEmpNo { get; set; }
        [DataMember]
        public bool IsHeadOffice { get; set; }
    }
}
