/*
 * One work-item entry in SummaryStatusExcelFileInfo.WorkItemInfo, pairing a card-number value and
 * a card timer/counter type with a title.
 */
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class SummaryStatusExcelFileKarkardItem
    {
        public SummaryStatusExcelFileKarkardItem()
        {

        }
        public CardNumberEnumeration CardNumberEnum { get; set; }
        public CardTimerCounterEnumeration CardType { get; set; }
        public string Title { get; set; }
    }
}
