/*
 * Holds one person's leave balances as integers and derives two figures from them on each read,
 * without storing or clamping the results.
 */
namespace Dalnoro.Report.DtoReports;

public class DtoPersonelSuperplusVacation
{
    public string Name { get; set; }
    public string Family { get; set; }
    public string NameFamily => Name + ' ' + Family;
    public string FamilyName => Family + ' ' + Name;
    public string FullName => $"{NameFamily} ({Emp_No})";
    public string NationalId { get; set; }
    public string SectionTitle { get; set; }
    /// <summary>
    /// EndDateRemain 20 and MandatoryVacation 5 give 15; a larger MandatoryVacation makes it
    /// negative.
    /// </summary>
    public int TransferToNextYear => EndDateRemain - MandatoryVacation;
    /// <summary>
    /// EndDateRemain 12 and StartDateRemain 20 give -8, the change over the period.
    /// </summary>
    public int RemainYear => EndDateRemain - StartDateRemain;

    public int Emp_No { get; set; }
    public int InitialRemain { get; set; }
    public int StartDateRemain { get; set; }
    public int EndDateRemain { get; set; }
    public int MandatoryVacation { get; set; }
    public int SavedMor { get; set; }
}
