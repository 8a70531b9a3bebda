/*
 * Plain data holder for one rest part, giving its Id and its integer start and end times.
 */
namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public class NewCalculationShiftRestPartDayRelatedInfo
    {
        #region Properties

        public int Id { get; set; }

        public int Start_Time { get; set; }

        public int End_Time { get; set; }
        #endregion
    }
}
