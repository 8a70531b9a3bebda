/*
 * Entity for a section row read through SelfEntities.SelfSections; TFather and ManagerEmp_No are
 * nullable, so a section may lack either value.
 */
namespace Dalnoro.Data
{
    public class SelfSection : SelfEntityBaseType
    {
        public SelfSection()
        {
        }

        public int Sec_No { get; set; }
        public string Title { get; set; }
        public int? TFather { get; set; }
        public int BranchCode { get; set; }
        public int? ManagerEmp_No { get; set; }
        public string LocalTel { get; set; }
        public bool NonCorp { get; set; }
        public int RadehId { get; set; }
    }
}
