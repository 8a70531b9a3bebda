/*
 * Holds a start and end Persian date string, each checked by PersianDateValidation, together with
 * a ChartRequests value for a statistics chart.
 */
using Dalnoro.SharedConcepts.DtoMobile.Result;
using Support;

namespace Dalnoro.Web.Models
{
    public class StatisticChartRequestViewModel
    {

        public StatisticChartRequestViewModel()
        {

        }

        [PersianDateValidation]
        public string StartDateString { get; set; }
        [PersianDateValidation]
        public string EndDateString { get; set; }

        public ChartRequests ChartRequest { get; set; }
    }
}
