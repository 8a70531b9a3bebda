namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    // Written against another version of the day data (the period-of-period-requests members stand
    // nowhere); kept out of the build (see README).
    public partial class NewCalculationDayRelatedDataInInterval
    {
        /// <summary> پردازش فعلی مربوط به رمضان است</summary>
        public bool IsRemezan { get { return (IsCurrentPeriodOfPeriodRequests == true && (CurrentPeriodOfPeriodRequests == CurrentPeriodOfPeriodRequestsEnumeration.MiddleRamazan || CurrentPeriodOfPeriodRequests == CurrentPeriodOfPeriodRequestsEnumeration.MonthRamzan)); } }
    }
}
