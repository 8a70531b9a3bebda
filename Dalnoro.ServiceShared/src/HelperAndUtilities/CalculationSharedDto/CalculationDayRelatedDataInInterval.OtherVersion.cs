namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    // Written against another version: its null case is a hidden constant (DaysInMonthEnum stands
    // nowhere); kept out of the build (see README).
    public partial class CalculationDayRelatedDataInInterval
    {
        public      int                                     DataFilesPCount {
            get {
                // When DataFilesP is null this gives the D31 member of DaysInMonthEnum instead of
                // zero. Otherwise it is the array length, so an empty array gives 0.
                return (DataFilesP == null) ? (int) DaysInMonthEnum.D31 : (int) DataFilesP.Length;
            }
        }
    }
}
