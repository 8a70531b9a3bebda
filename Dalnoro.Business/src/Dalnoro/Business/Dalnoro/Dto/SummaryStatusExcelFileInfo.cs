/*
 * Data-contract carrier for a summary-status Excel export. It holds the column titles, a flag for
 * showing both number columns, an error-code format string and the work items to include.
 */
namespace  Dalnoro.Business.Dalnoro.Dto
{
    using System.Runtime.Serialization;
    /// <summary>
    /// Only members marked DataMember are serialized, and every property shown here carries that
    /// mark.
    /// </summary>
    [DataContract]
    public class SummaryStatusExcelFileInfo
    {
        public SummaryStatusExcelFileInfo()
        {

        }
        [DataMember] public bool PrintBothEmpAndPersNumber { get; set; }
        [DataMember] public string Emp_NoTitle { get; set; }
        [DataMember] public string Pers_NoTitle { get; set; }
        [DataMember] public string NameTitle { get; set; }
        [DataMember] public string FamilyTitle { get; set; }
        [DataMember] public string NationalIdTitle { get; set; }
        [DataMember] public string SectionTitle { get; set; }
        [DataMember] public string EmpTypeTitle { get; set; }
        [DataMember] public string PositionTitle { get; set; }
        [DataMember] public string ErrorCodeFormat { get; set; }
        [DataMember] public string PeldaviaPercentTitle { get; set; }
        [DataMember] public SummaryStatusExcelFileKarkardItem[] WorkItemInfo { get; set; }
    }
}
