/*
 * Plain data holder pairing a request id with one card's number and title and an action id.
 */
using WorkFlows.Model;

namespace Dalnoro.SharedConcepts.DtoMobile
{
    public class DtoMobileRequestSummaryInfo : BaseCls
    {
        public int RequestId { get; set; }
        public short CardNo { get; set; }
        public string CardTitle { get; set; }
        public int ActionId { get; set; }
    }
}
