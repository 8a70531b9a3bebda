namespace Dalnoro.Web.Models
{
    /// <summary>
    /// مربوط به شیفت های خصوصی فردی (اگر موسسه بود و تاریخ حال حاضر به این شیفت بود سابقه به ما نمایش داده شود)
    /// </summary>
    public class ShiftsJsonModel
    {
        /// <summary>
        /// شماره شیفت
        /// </summary>
        public short ShiftNo { get; set; }
        /// <summary>
        /// تاریخ
        /// </summary>
        public int Date { get; set; }
    }
}
