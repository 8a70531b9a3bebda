namespace  Dalnoro.Business.Dalnoro.Dto
{
    using System.Runtime.Serialization;
    /// <summary>
    /// Column headings and options for the Excel summary report.
    /// </summary>
    [DataContract]
    public class SummaryStatusExcelFileInfo
    {
        public SummaryStatusExcelFileInfo()
        {

        }
        /// <summary>
        /// When true, both the employee number and the personnel number columns are printed.
        /// </summary>
        public bool PrintBothEmpAndPersNumber { get; set; }
        public string Emp_NoTitle { get; set; }
        public string Pers_NoTitle { get; set; }
        public string NameTitle { get; set; }
        public string FamilyTitle { get; set; }
        public string NationalIdTitle { get; set; }
        public string SectionTitle { get; set; }
        public string EmpTypeTitle { get; set; }
        public string PositionTitle { get; set; }
        public string ErrorCodeFormat { get; set; }
        public string PeldaviaPercentTitle { get; set; }
        /// <summary>
        /// Work columns, one per item.
        /// </summary>
        public SummaryStatusExcelFileKarkardItem[] WorkItemInfo { get; set; }
    }
}
