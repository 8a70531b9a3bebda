#region Using


#endregion

namespace Dalnoro.ServiceShared.Dto.Shared
{
    /// <summary>
    /// تصویر سازمانی شعبه ها
    /// </summary>
    public class NewBranchLogo
    {
        #region OneToMany

        #endregion

        #region ManyToOne

        #endregion

        /// <summary>
        ///شماره شعبه
        /// </summary>
        public int BranchCode { get; set; }

        /// <summary>
        ///لوگو سازمان
        /// </summary>
        public byte[] Logo { get; set; }

    }

}
