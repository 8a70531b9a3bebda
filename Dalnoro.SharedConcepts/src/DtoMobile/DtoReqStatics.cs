/*
 * Two plain data holders with no behaviour of their own: one carries integer counters side by
 * side, the other extends BaseCls with a title, a card number, a count and a summed duration.
 */
using WorkFlows.Model;

namespace Dalnoro.SharedConcepts.DtoMobile
{
    public class DtoReqStatics
    {
        public int CTReq { get; set; }
        public int MyReq { get; set; }
        public int MamReq { get; set; }
        public int MorReq { get; set; }
        public int OwnFile { get; set; }
        public int NotiCount { get; set; }

        public int Present { get; set; }
        public int Absent { get; set; }
        public int UnreadMessageCount { get; set; }
        public int LocationCount { get; set; }
    }

    public class DtoRequestStatistic : BaseCls
    {
        public string Title { get; set; }
        /// <summary>
        /// Declared as short, so only values from -32768 to 32767 fit.
        /// </summary>
        public short Card_No { get; set; }
        public int cnt { get; set; }
        public int SumDuration { get; set; }
    }

    
}
