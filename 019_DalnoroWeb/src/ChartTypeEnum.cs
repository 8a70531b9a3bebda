namespace Dalnoro.Web
{
    /// <summary>
    /// The kind of worked-hours chart KarkardChartReportModel derives from its report type
    /// (Report.Base's ChartTypeEnum names the chart's axis instead). The numbers are new.
    /// </summary>
    public enum ChartTypeEnum : short
    {
        Karkard = 1,
        Insufficient = 2,
        Nobat_Kari = 3
    }
}
