/*
 * Declares a memberless subclass of ParamFileMonthly and a separate plain class holding a branch
 * code, year, month and H_S and H_E times.
 */
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;


namespace Dalnoro.Business.Dalnoro.Dto
{
    public class WorkDataParamFileMonthly : ParamFileMonthly
    {

        public WorkDataParamFileMonthly()
        {

        }
    }

    public class WorkDataParamFileMonthlyDayRelatedInfo
    {


        public int BranchCode { get; set; }
        public int Year { get; set; }
        public int Month { get; set; }
        public int H_S_Time { get; set; }
        public int H_E_Time { get; set; }
    }
}
