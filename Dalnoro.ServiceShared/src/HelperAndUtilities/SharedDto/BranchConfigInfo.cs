/*
 * Mutable settings record carrying a BranchCode plus boolean switches and integer values; nothing
 * validates or defaults them, so any field left unset reads as false or zero.
 */
namespace Dalnoro.ServiceShared.HelperAndUtilities.SharedDto
{
    public class BranchConfigInfo
    {
        public BranchConfigInfo()
        {
         }

        public int BranchCode { get; set; }

        public bool Is_Mor_Day { set; get; }
        public bool Naft{set;get;}
        public int M_M_Date { set; get; }
        public int Start_Day{set;get;}        
        public bool IsEstehDayTimeFix { get; set; }
        public int EstehDayTime { set; get; }
        public bool Bim1To30 { get; set; }
        public bool Za1To30 { get; set; }


        public bool Pos_Need { set; get; }
    }
}
