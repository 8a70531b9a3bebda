/*
 * Holds the per-calculation and per-day data for an hourly calculation. One class carries the date
 * range and the calendar work-day and holiday counts; two day classes each carry a date, its day
 * types, data files and a private list of flags and errors. Day objects gather flags and errors as
 * processing goes, and callers read them back as array copies or as converted status values. The
 * lists are created in each constructor, so they are never null, and the Add methods are the only
 * way to fill them.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    #region Calculation HourlySharedDto

    /// <summary>
    /// Date range and calendar counts for one calculation period; plain settable properties with no
    /// checks between them.
    /// </summary>
    public class NewCalculationHourlyDateInfo
    {
        public MD.PersianDateTime.PersianDateTime StartDateOfMonthForCalculationStartDateMonth { get; set; }
        public MD.PersianDateTime.PersianDateTime StartDateOfMonthForCalculationMonth { get; set; }
        public MD.PersianDateTime.PersianDateTime EndDateOfMonthForCalculationMonth { get; set; }
        public MD.PersianDateTime.PersianDateTime StartDateOfCalculation { get; set; }
        public MD.PersianDateTime.PersianDateTime EndDateOfCalculation { get; set; }
        public int DaysCount { get; set; }
        public byte CalenNormalWorkDaysCount { get; set; }
        public byte CalenNormalHolidaysCount { get; set; }
        public byte CalenRamezanWorkDaysCount { get; set; }
        public byte CalenRamezanHolidaysCount { get; set; }
        /// <summary>
        /// The two byte counts are added as int and cast back to byte, so a total above 255 wraps
        /// (for example 200 + 100 gives 44); the holiday total below works the same way.
        /// </summary>
        public byte CalenWorkDaysCount => (byte)(CalenNormalWorkDaysCount + CalenRamezanWorkDaysCount);
        public byte CalenHolidaysCount => (byte)(CalenNormalHolidaysCount + CalenRamezanHolidaysCount);

        public int ThusdaysCount { get; set; }
        public int FridaysCount { get; set; }
    }

    /// <summary>
    /// Day record used after the interval step; it has fewer fields than the in-interval day record
    /// and has no parameterless HasFlag overload.
    /// </summary>
    public class NewCalculationHourlyDayRelatedDataAfterInterval
    {
        public MD.PersianDateTime.PersianDateTime DatePersian { get; set; }
        public DayTypeEnumeration DayTypeEnum { get; set; }
        public DayStatusCalenEnumeration CalendarDayStatusEnum { get; set; }
        public NewCalculationDataFileInfo[] DataFiles { get; set; }

        #region Error And Flags

        /// <summary>
        /// Readonly references, so the lists are fixed for the object's life and only their
        /// contents change.
        /// </summary>
        private readonly List<CalculationProcessFlags> _currentDayFlagsList;
        private readonly List<CalculationProcessErrors> _currentDayErrorList;

        public NewCalculationHourlyDayRelatedDataAfterInterval()
        {
            _currentDayFlagsList = new List<CalculationProcessFlags>();
            _currentDayErrorList = new List<CalculationProcessErrors>();
        }

        /// <summary>
        /// Add a Flag to flag list that deferences from ealer handling day
        /// </summary>
        /// <param name="processFlags">Flag of Process</param>
        public void AddFalg(CalculationProcessFlags processFlags)
        {
            // No duplicate check, so adding the same flag twice stores it twice and both copies
            // show up in GetCurrentDayFlags.
            _currentDayFlagsList.Add(processFlags);
        }
        /// <summary>
        /// Returns all Flags that current day have
        /// </summary>
        /// <returns>CalculationProcessFlags[]</returns>
        public CalculationProcessFlags[] GetCurrentDayFlags()
        {
            // ToArray copies the list, so changing the returned array does not change the flags
            // stored on the day.
            return _currentDayFlagsList.ToArray();
        }
        public bool HasFlag(CalculationProcessFlags flag)
        {
            // Uses the default equality of CalculationProcessFlags to test whether the flag was
            // added at least once.
            return _currentDayFlagsList.Contains(flag);
        }
        public void AddError(CalculationProcessErrors processError)
        {
            _currentDayErrorList.Add(processError);
        }
        public CalculationProcessErrors[] GetCurrentDayError()
        {
            return _currentDayErrorList.ToArray();
        }
        public bool HasError()
        {
            return _currentDayErrorList.Any();
        }
        /// <summary>
        /// Builds a new array on every read by calling Convert on each stored error in the order it
        /// was added; it is empty when no errors were added.
        /// </summary>
        public OperationResultStatus[] SystemLevelErrors
        {
            get
            {
                var systemLevelErrors = new List<OperationResultStatus>();
                foreach (var calculationProcessError in _currentDayErrorList)
                {
                    systemLevelErrors.Add(calculationProcessError.Convert());
                }
                return systemLevelErrors.ToArray();
            }
        }
        #endregion
    }


    /// <summary>
    /// Day record used inside the interval, holding the work parameters, index positions, the
    /// MorMam data and two data-file arrays.
    /// </summary>
    public class NewCalculationHourlyDayRelatedDataInInterval
    {
        public NewCalculationHourlyDailyWorkParameterTemp DailyWorkParameterTemp { get; set; }
        public NewCalculationHourlyDailyWorkParameterFinal DailyWorkParameterFinal { get; set; }

        public int DataFilesPCount
        {
            get
            {
                // The count is taken from DataFilesP, as the property name suggests.
                if (DataFilesP != null)
                    return DataFilesP.Length;
                // -1 means DataFilesP is null, and 0 means the array exists but is empty. Callers
                // can tell "no array" apart from "no files" this way.
                return -1;
            }
        }
        /// <summary>
        /// True only for the two Ramezan calendar statuses; every other value of
        /// CalendarDayStatusEnum gives false.
        /// </summary>
        public bool IsRemezan => CalendarDayStatusEnum == DayStatusCalenEnumeration.RamezanNormalDay || CalendarDayStatusEnum == DayStatusCalenEnumeration.RamezanHoliday;
        public int IndexFromStartDateOfMonth { get; set; }
        public int IndexFromCalculationStartDate { get; set; }
        public bool IsMiddleDay { get; set; }
        public MD.PersianDateTime.PersianDateTime DatePersian { get; set; }
        public DayTypeEnumeration DayTypeEnum { get; set; }
        public DayStatusCalenEnumeration CalendarDayStatusEnum { get; set; }
        public NewCalculationMorMamInfo MorMam { get; set; }
        public NewCalculationDataFileInfo[] DataFiles { get; set; }
        /// <summary>
        /// Second data-file array, counted by DataFilesPCount; it may be null, which that property
        /// reports as -1.
        /// </summary>
        public NewCalculationDataFileInfo[] DataFilesP { get; set; }


        #region Error And Flags

        private readonly List<CalculationProcessFlags> _currentDayFlagsList;
        private readonly List<CalculationProcessErrors> _currentDayErrorList;


        /// <summary>
        /// Both lists start empty, so HasError and HasFlag return false until the first Add call.
        /// </summary>
        public NewCalculationHourlyDayRelatedDataInInterval()
        {
            _currentDayErrorList = new List<CalculationProcessErrors>();
            _currentDayFlagsList = new List<CalculationProcessFlags>();

        }
        /// <summary>
        /// Add a Flag to flag list that deferences from ealer handling day
        /// </summary>
        /// <param name="processFlags">Flag of Process</param>
        public void AddFalg(CalculationProcessFlags processFlags)
        {
            _currentDayFlagsList.Add(processFlags);
        }
        /// <summary>
        /// Returns all Flags that current day have
        /// </summary>
        /// <returns>CalculationProcessFlags[]</returns>
        public CalculationProcessFlags[] GetCurrentDayFlags()
        {
            return _currentDayFlagsList.ToArray();
        }

        public bool HasFlag(CalculationProcessFlags flag)
        {
            return _currentDayFlagsList.Contains(flag);
        }
        /// <summary>
        /// Overload without a parameter that is true when any flag at all has been added,
        /// duplicates included.
        /// </summary>
        public bool HasFlag()
        {
            return _currentDayFlagsList.Any();
        }


        public void AddError(CalculationProcessErrors processError)
        {
            _currentDayErrorList.Add(processError);
        }

        public CalculationProcessErrors[] GetCurrentDayError()
        {
            return _currentDayErrorList.ToArray();
        }

        public bool HasError()
        {
            return _currentDayErrorList.Any();
        }
        /// <summary>
        /// Same conversion as SystemLevelErrors on the after-interval day: a new array is built on
        /// each read, with one converted status per stored error in the order added.
        /// </summary>
        public OperationResultStatus[] DaySystemLevelErrors
        {
            get
            {
                var systemLevelErrors = new List<OperationResultStatus>();
                foreach (var calculationProcessError in _currentDayErrorList)
                {
                    systemLevelErrors.Add(calculationProcessError.Convert());
                }
                return systemLevelErrors.ToArray();
            }
        }
        #endregion
    }
    #endregion
}
