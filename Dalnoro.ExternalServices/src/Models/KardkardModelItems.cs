namespace Dalnoro.ExternalServices.Models
{
    /// <summary>
    /// Year and month are Persian calendar numbers, not Gregorian. Both are 0 when omitted.
    /// </summary>
    public class KardkardModelItems
    {
        /// <summary>
        /// شماره سال مورد نظر
        /// </summary>
        public int PersianYear { get; set; }

        /// <summary>
        /// شماره ماه مورد نظر
        /// </summary>
        public int PersianMonth { get; set; }
    }
}
