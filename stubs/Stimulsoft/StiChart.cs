// Stand-in for the Stimulsoft report engine (charts), see StiReport.cs. A chart renders as one
// line per data row: its argument and its value for each series.
using System.Collections.Generic;
using System.Drawing;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Components;

namespace Stimulsoft.Report.Chart
{
    public enum StiLegendDirection { LeftToRight, RightToLeft, TopToBottom, BottomToTop }
    public enum StiLegendVertAlignment { Top, Center, Bottom, TopOutside, BottomOutside }
    public enum StiSeriesLabelsValueType { Value, SeriesTitle, Argument, ValueArgument, ArgumentValue, SeriesTitleValue, SeriesTitleArgument, ArgumentTitleValue, ArgumentValuePercent }

    public interface IStiSeries
    {
        string Title { get; set; }
        string ArgumentDataColumn { get; set; }
        string ValueDataColumn { get; set; }
    }

    public class StiSeriesCollection : List<IStiSeries> { }

    public class StiChart : StiComponent
    {
        /// <summary>
        /// Area, Legend and SeriesLabels start null here, while a Stimulsoft chart starts with a
        /// default area, legend and labels, so set each before use.
        /// </summary>
        public StiChart() { Series = new StiSeriesCollection(); }
        public StiSeriesCollection Series { get; private set; }
        public StiArea Area { get; set; }
        public StiLegend Legend { get; set; }
        public StiSeriesLabels SeriesLabels { get; set; }
        public string CustomStyleName { get; set; }
        public bool IsAnimation { get; set; }
        public string[] Sort { get; set; }
        public string DataSourceName { get; set; }
    }

    public class StiArea { public StiChart Chart { get; set; } }
    public class StiPieArea : StiArea { }
    public class StiClusteredColumnArea : StiArea { }

    public class StiLegend
    {
        public StiChart Chart { get; set; }
        public int Columns { get; set; }
        public StiLegendDirection Direction { get; set; }
        public int HorSpacing { get; set; }
        public int VertSpacing { get; set; }
        public Size MarkerSize { get; set; }
        public bool ShowShadow { get; set; }
        public StiLegendVertAlignment VertAlignment { get; set; }
        public Font Font { get; set; }
        public Font TitleFont { get; set; }
    }

    public class StiSeriesLabels
    {
        public StiChart Chart { get; set; }
        public Size MarkerSize { get; set; }
        public string ValueTypeSeparator { get; set; }
        public float Width { get; set; }
        public StiBrush Brush { get; set; }
        public Font Font { get; set; }
        public StiSeriesLabelsValueType ValueType { get; set; }
        public StiSeriesLabelsValueType LegendValueType { get; set; }
    }

    public class StiCenterAxisLabels : StiSeriesLabels { }
    public class StiOutsidePieLabels : StiSeriesLabels { }

    public class StiSeries : IStiSeries
    {
        public string Title { get; set; }
        public string ArgumentDataColumn { get; set; }
        public string ValueDataColumn { get; set; }
        public StiChart Chart { get; set; }
        public StiSeriesLabels SeriesLabels { get; set; }
        public string DrillDownPageGuid { get; set; }
    }

    public class StiPieSeries : StiSeries { }
    public class StiClusteredColumnSeries : StiSeries { }
}
