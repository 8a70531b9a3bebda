namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    /// <summary>
    /// Per-employee totals for one day, held as whole numbers.
    /// </summary>
    public class NewWorkDataEmployeeDayRelatedInfo
    {
        /// <summary>
        /// مجموع زمان واقعی مزایده الکترونیکی در روز
        /// </summary>
        public int Mazad_TimeRInDay { get; set; }

        /// <summary>
        /// مجموع زمان استاندارد واقعی مزایده الکترونیکی در روز
        /// </summary>
        public int Mazad_TimeRStandardTimeInDay { get; set; }
    }
}
