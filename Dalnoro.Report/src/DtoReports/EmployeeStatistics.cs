/*
 * Adds display titles to the inherited statistics row.
 */
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Report.DtoReports;

public class EmployeeStatistics : DtoEmployeeStatistics
{
    public string EmpTypeTitle { get; set; }
    public string GroupingFieldTitle { get; set; }
    /// <summary>
    /// Gender 2 maps to "زن"; every other value, including 0, maps to "مرد".
    /// </summary>
    public string SexTitle => Gender == 2 ? "زن" : "مرد";
}
