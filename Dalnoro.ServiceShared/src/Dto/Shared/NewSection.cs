#region Using


#endregion

namespace Dalnoro.ServiceShared.Dto.Shared
{
    /// <summary>
    /// بخش
    /// </summary>
    public class NewSection
    {
        #region OneToMany

        #endregion

        #region ManyToOne

        #endregion

        /// <summary>
        ///شماره بخش
        /// </summary>
        public int Sec_No { get; set; }

        /// <summary>
        ///عنوان
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        ///تلفن
        /// </summary>
        public string LocalTel { get; set; }

        /// <summary>
        ///بخش سر شاخه
        /// </summary>
        public int? TFather { get; set; }

        /// <summary>
        ///شماره شعبه
        /// </summary>
        public int BranchCode { get; set; }

        /// <summary>
        ///شماره کارمند مسول
        /// </summary>
        public long? ManagerEmp_No { get; set; }

        /// <summary>
        ///شماره رده
        /// </summary>
        public int RadehId { get; set; }

        /// <summary>
        ///فعالیت غیر بانک
        /// </summary>
        public bool NonCorp { get; set; }

    }

}
