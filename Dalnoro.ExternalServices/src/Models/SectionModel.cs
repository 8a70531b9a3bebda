namespace Dalnoro.ExternalServices.Models
{
    /// <summary>
    ///     اطلاعات چارت سازمانی برای بارگذاری
    /// </summary>
    public class SectionModel
    {
        /// <summary>
        ///     کد واحد
        /// </summary>
        public int SectionCode { get; set; }
        /// <summary>
        ///   عنوان واحد
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// کد واحد والد
        /// </summary>
        public int? ParentSectionCode { get; set; }
        /// <summary>
        /// شماره مدیر
        /// </summary>
        public int? ManagerEmployeeNumber { get; set; }
        /// <summary>
        /// کد شعبه
        /// </summary>
        public int  BranchCode { get; set; }

    }
}
