namespace Dalnoro.Web.Models
{
    /// <summary>
    /// مربوط به شیفت حصوصی گروهی (اگر گروه بود و تاریخ حال حاضر به این شیفت بود سابقه به ما نمایش داده شود)
    /// </summary>
    public class GroupsJsonModel
    {
        /// <summary>
        /// شماره گروهی
        /// </summary>
        public short GrpNo { get; set; }
        /// <summary>
        /// تاریخ
        /// </summary>
        public int Date { get; set; }
    }
}
