/*
 * Holds two arrays of employee work data, one hourly, behind plain get and set properties with no
 * copying or validation.
 */
namespace Singletons
{
    internal sealed class CalculationWorkDataHolder
    {
        private Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationHourlyEmployeeWorkData[] _hourlyWorkData;
        private Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationEmployeeWorkData[] _workData;
        public CalculationWorkDataHolder()
        {
        }
        public Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationHourlyEmployeeWorkData[] HourlyWorkData
        {
            get
            {
                // Returns the stored array itself, so element changes made by one caller are seen
                // by every holder of the reference.
                return this._hourlyWorkData;
            }
            set
            {
                // Stores the reference as given; null is accepted and later returned by the
                // getter.
                this._hourlyWorkData = value;
            }
        }
        public Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationEmployeeWorkData[] WorkData
        {
            get
            {
                return this._workData;
            }
            set
            {
                this._workData = value;
            }
        }
    }
}
