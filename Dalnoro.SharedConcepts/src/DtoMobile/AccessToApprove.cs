/*
 * Reports approval access as separate flags for monthly, per-section, per-manager and move-up
 * checks, with limit and used counts where present, plus message text.
 */
namespace Dalnoro.SharedConcepts.DtoMobile
{
    public class AccessToApprove
    {
        public bool HaveAccessPerMonth { get; set; }
        public string Message { get; set; }
        public int Limited { get; set; }
        public int Used { get; set; }
        public bool HaveAccessPerMonthAndSection { get; set; }
        public int LimitedSection { get; set; }
        public int UsedSection { get; set; }
        public bool HaveAccessPerManager { get; set; }
        /// <summary>
        /// Nullable, unlike the other counts, so it can stay unset instead of defaulting to zero.
        /// </summary>
        public int? LimitedManager { get; set; }
    
        public bool HaveAccessForMoveUp { get; set; }
        public bool IsUnLimited { get; set; }
        public bool IsMultiType { get; set; }
        public string ErrorMessage { get; set; }
    }
}
