/*
 * A mutable holder that pairs previous and current values: data file indices, data file info
 * objects, day-calc indices and day indices. It also carries a last-card flag and a start index
 * for an absent day. It has no logic of its own, and every property simply reads and writes its
 * private backing field, so callers fill and read these pairs themselves.
 */
namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public class NewCalculationCurrentStateParameters
    {
        /// <summary>
        /// The index properties are nullable and start as null, so a reader can tell an index that
        /// was never assigned apart from an index of 0.
        /// </summary>
        private int? PreviousDataFileIndexField;
        public int? PreviousDataFileIndex
        {
            get { return PreviousDataFileIndexField; }
            set { PreviousDataFileIndexField = value; }
        }

        private int? CurrentDataFileIndexField;

        public int? CurrentDataFileIndex
        {
            get { return CurrentDataFileIndexField; }
            set { CurrentDataFileIndexField = value; }
        }

        private NewCalculationDataFileInfo PreviousDataFileField;
        public NewCalculationDataFileInfo PreviousDataFile
        {
            get { return PreviousDataFileField; }
            set { PreviousDataFileField = value; }
        }

        private NewCalculationDataFileInfo CurrentDataFileField;
        public NewCalculationDataFileInfo CurrentDataFile
        {
            get { return CurrentDataFileField; }
            set { CurrentDataFileField = value; }
        }

        /// <summary>
        /// Starts as false until a caller sets it.
        /// </summary>
        private bool IsLastCardField;
        public bool IsLastCard
        {
            get { return IsLastCardField; }
            set { IsLastCardField = value; }
        }

        private int? PreviousDayCalcIndexField;
        public int? PreviousDayCalcIndex
        {
            get { return PreviousDayCalcIndexField; }
            set { PreviousDayCalcIndexField = value; }
        }

        private int? CurrentDayCalcIndexField;
        public int? CurrentDayCalcIndex
        {
            get { return CurrentDayCalcIndexField; }
            set { CurrentDayCalcIndexField = value; }
        }

        private int? PreviousDayIndexField;
        public int? PreviousDayIndex
        {
            get { return PreviousDayIndexField; }
            set { PreviousDayIndexField = value; }
        }

        private int? CurrentDayIndexField;
        public int? CurrentDayIndex
        {
            get { return CurrentDayIndexField; }
            set { CurrentDayIndexField = value; }
        }

        /// <summary>
        /// Unlike the other indices, this one has no previous/current counterpart, and like them it
        /// stays null until assigned.
        /// </summary>
        private int? StartIndexOfAbsentDayField;
        public int? StartIndexOfAbsentDay
        {
            get { return StartIndexOfAbsentDayField; }
            set { StartIndexOfAbsentDayField = value; }
        }
    }
}
