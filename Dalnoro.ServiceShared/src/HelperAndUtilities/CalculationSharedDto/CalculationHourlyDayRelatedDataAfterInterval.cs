/*
 * Records the outcome for one day that lies after the calculation interval: its Persian date, day
 * type, calendar status and data files, plus the flags and errors gathered while processing it.
 * Flags and errors are kept in private lists. Callers can only append to those lists, test them,
 * or read them as copied arrays. Errors can also be turned into OperationResultStatus values for
 * reporting.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public class CalculationHourlyDayRelatedDataAfterInterval
    {
        private PersianDateTime _datePersian;
        private DayTypeEnumeration _dayTypeEnum;
        private DayStatusCalenEnumeration _calendarDayStatusEnum;
        private CalculationDataFileInfo[] _dataFiles;
        private readonly List<CalculationProcessFlags> _processFlags;
        private readonly List<CalculationProcessErrors> _processErrors;

        /// <summary>
        /// Both lists are created here and their fields are readonly, so the add and query methods
        /// never meet a null list. DataFiles has no default and stays null until it is set.
        /// </summary>
        public CalculationHourlyDayRelatedDataAfterInterval()
        {
            _processFlags = new List<CalculationProcessFlags>();
            _processErrors = new List<CalculationProcessErrors>();
        }

        public PersianDateTime DatePersian
        {
            get { return _datePersian; }
            set { _datePersian = value; }
        }

        public DayTypeEnumeration DayTypeEnum
        {
            get { return _dayTypeEnum; }
            set { _dayTypeEnum = value; }
        }

        public DayStatusCalenEnumeration CalendarDayStatusEnum
        {
            get { return _calendarDayStatusEnum; }
            set { _calendarDayStatusEnum = value; }
        }

        public CalculationDataFileInfo[] DataFiles
        {
            get { return _dataFiles; }
            set { _dataFiles = value; }
        }

        /// <summary>
        /// Appends without checking for duplicates, so the same flag can appear several times in
        /// GetCurrentDayFlags.
        /// </summary>
        public void AddFalg(CalculationProcessFlags processFlags) { _processFlags.Add(processFlags); }

        /// <summary>
        /// ToArray returns a new array, so changing the result does not alter the stored flags.
        /// </summary>
        public CalculationProcessFlags[] GetCurrentDayFlags() { return _processFlags.ToArray(); }

        public bool HasFlag(CalculationProcessFlags flag) { return _processFlags.Contains(flag); }

        public void AddError(CalculationProcessErrors processError) { _processErrors.Add(processError); }

        public CalculationProcessErrors[] GetCurrentDayError() { return _processErrors.ToArray(); }

        /// <summary>
        /// True once any error has been added; an empty list gives false.
        /// </summary>
        public bool HasError() { return _processErrors.Any(); }

        /// <summary>
        /// Builds a fresh array on every read by calling Convert on each stored error, in the order
        /// the errors were added. With no errors it returns an empty array, not null.
        /// </summary>
        public OperationResultStatus[] SystemLevelErrors
        {
            get
            {
                var osParam = new List<OperationResultStatus>();
                foreach (var parameterError in _processErrors)
                    osParam.Add(parameterError.Convert());
                return osParam.ToArray();
            }
        }




    }
}
