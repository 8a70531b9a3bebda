/*
 * Holds one report row: a person's identity fields, section and group titles, and date and time
 * values kept as plain strings, with display names computed on each read.
 */
using System;

namespace Dalnoro.Report.DtoReports;

public class DtoOvers
{
    public string Name { get; set; }
    public string Family { get; set; }
    public string NationalId { get; set; }
    public string SectionTitle { get; set; }
    /// <summary>
    /// Joins with one space; a null Name or Family concatenates as empty, so null and "X" give "
    /// X".
    /// </summary>
    public string NameFamily => Name + ' ' + Family;
    public string FamilyName => Family + ' ' + Name;
    /// <summary>
    /// Builds on NameFamily, so Name "A", Family "B", Emp_No 7 yield "A B (7)".
    /// </summary>
    public string FullName => $"{NameFamily} ({Emp_No})";
    public string Username { get; set; }
    public int Id { get; set; }
    public int Emp_No { get; set; }
    public string OverDate { get; set; }
    public string OverTime { get; set; }
    public string PrevTime { get; set; }
    public string BainTime { get; set; }
    public string AfterTime { get; set; }
    public string IssueDate { get; set; }
    public Guid UserId { get; set; }
    public DateTime LastModifyDate { get; set; }
    public string GroupTitle { get; set; }
}
