namespace WorkFlows.Web
{
    /// <summary>
    /// The chart Employee/Chart.aspx draws, sent as its CHC query value by the request lists. The
    /// chart page is not among these parts, so the numbers are new.
    /// </summary>
    public enum ChartType : short
    {
        ByPerson = 1,
        OnlyRequestData = 2,
        Performance = 3,
        SectionArchive = 4
    }
}
