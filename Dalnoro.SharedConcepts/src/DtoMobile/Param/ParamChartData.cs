/*
 * Parameters for chart data: a StartData to EndData date range, a chart type and an optional
 * IsWardenCheck flag.
 */
using System;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;

namespace Dalnoro.SharedConcepts.DtoMobile.Param
{
    public class ParamChartData
    {
        public DateTime StartData { get; set; }
        public DateTime EndData { get; set; }
        public WFChartTypeEnum ChartType { get; set; }
        public bool? IsWardenCheck { get; set; }
    }
}
