/*
 * Mutable state bag for hourly organizing that records where processing stands: previous and
 * current positions for data files, day calculations and days, plus the previous and current
 * CalculationDataFileInfo objects and a last-card flag. Every value is a plain field behind a
 * get/set property with no validation. Nothing in the class links an index to its matching object,
 * so setting CurrentDataFileIndex leaves CurrentDataFile as it was.
 */
using Dalnoro.Framework.BusinessBase.Self.Dto;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.Business.Self.Dto
{
    public class SelfDataOrganizerHourlyCurrentStateParameters
    {
         #region [Declarations]

        /// <summary>
        /// Nullable indices let null mean "not set yet" as distinct from a real index 0; each
        /// previous/current pair is stored independently.
        /// </summary>
        private int? _previousDataFileIndex;
        private int? _currentDataFileIndex;
        private CalculationDataFileInfo _previousDataFile;
        private CalculationDataFileInfo _currentDataFile;
        /// <summary>
        /// Starts false and changes only when a caller sets IsLastCard.
        /// </summary>
        private bool _isLastCard;

        private int? _previousDayCalcIndex;
        private int? _currentDayCalcIndex;

        private int? _previousDayIndex;
        private int? _currentDayIndex;

        #endregion [Declarations]

        #region [Ctor]
        /// <summary>
        /// Leaves every field at its default: all six indices null, both file infos null and
        /// IsLastCard false.
        /// </summary>
        public SelfDataOrganizerHourlyCurrentStateParameters()
        {

        }
        #endregion [Ctor]

        #region [Props]
        public int? PreviousDataFileIndex
        {
            get { return _previousDataFileIndex; }
            set { _previousDataFileIndex = value; }
        }

        public int? CurrentDataFileIndex
        {
            get { return _currentDataFileIndex; }
            set { _currentDataFileIndex = value; }
        }

        public CalculationDataFileInfo PreviousDataFile
        {
            get { return _previousDataFile; }
            set { _previousDataFile = value; }
        }

        public CalculationDataFileInfo CurrentDataFile
        {
            get { return _currentDataFile; }
            set { _currentDataFile = value; }
        }

        public bool IsLastCard
        {
            get { return _isLastCard; }
            set { _isLastCard = value; }
        }

        public int? PreviousDayCalcIndex
        {
            get { return _previousDayCalcIndex; }
            set { _previousDayCalcIndex = value; }
        }
        public int? CurrentDayCalcIndex
        {
            get { return _currentDayCalcIndex; }
            set { _currentDayCalcIndex = value; }
        }

        public int? PreviousDayIndex
        {
            get { return _previousDayIndex; }
            set { _previousDayIndex = value; }
        }

        public int? CurrentDayIndex
        {
            get { return _currentDayIndex; }
            set { _currentDayIndex = value; }
        }

        #endregion [Props]
    }
}
