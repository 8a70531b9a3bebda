/*
 * Holds two values for one calculation day, a list of data file info objects and a position info
 * for the next day, in plain fields behind get/set properties that do no checking.
 */
namespace Singletons
{
    internal sealed class CalculationDayState2
    {
        private System.Collections.Generic.List<Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDataFileInfo> dataFileOfDay;
        private Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDayPositionInfo nextDayPostion;
        /// <summary>
        /// The constructor sets nothing, so both properties return null until a caller assigns
        /// them.
        /// </summary>
        public CalculationDayState2() { }

        /// <summary>
        /// The getter hands back the stored list itself, so a caller that adds or removes items
        /// changes this object's state directly.
        /// </summary>
        public System.Collections.Generic.List<Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDataFileInfo> DataFileOfDay
        {
            get { return dataFileOfDay; }
            set { dataFileOfDay = value; }
        }
        public Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDayPositionInfo NextDayPostion
        {
            get { return nextDayPostion; }
            set { nextDayPostion = value; }
        }
    }
}
