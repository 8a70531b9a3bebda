/*
 * Holds parameter settings: an integer branch code, an integer Start_Day and four boolean
 * switches. All are plain settable properties that default to zero or false, with no base class
 * and no checks on their values.
 */
namespace Dalnoro.Business.Self.Dto
{
    public class SelfParamFile
    {
        public SelfParamFile()
        {
        }

        public int BranchCode { get; set; }

        public int Start_Day { get; set; }

        public bool Cno_Eq_Pno { get; set; }

        public bool Conv_C2P { get; set; }

        public bool ActiveDirectory { get; set; }

        public bool Pos_Need { get; set; }
    }
}
