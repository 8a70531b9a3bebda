/*
 * Holds the calculation data for one day after the interval: its Persian date, day type, calendar
 * and work-program status, shift information and data files. Calculation steps also record flags
 * and errors against the day. These live in private lists created in the constructor, and callers
 * append to them and read them back only through the methods below.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public class NewCalculationDayRelatedDataAfterInterval
    {
        #region Properties
        public PersianDateTime DatePersian { get; set; }
        public DayTypeEnumeration DayTypeEnum { get; set; }
        public DayStatusCalenEnumeration CalendarDayStatusEnum { get; set; }
        public DayStatusEmployeeWorkProgramEnumeration? WorkProgramEnum { get; set; }
        public NewCalculationShiftDayRelatedInfo Shift { get; set; }
        public NewCalculationDataFileInfo[] DataFiles { get; set; }
        #endregion



        #region Methods
        /// <summary>
        /// Kept in insertion order; adding the same flag twice stores it twice, and HasFlag reports
        /// it either way.
        /// </summary>
        private readonly List<CalculationProcessFlags> _processFlags;

        private readonly List<CalculationProcessErrors> _processErrors;

        /// <summary>
        /// Creating both lists here means the readonly fields are never null, so every method below
        /// works on a fresh instance.
        /// </summary>
        public NewCalculationDayRelatedDataAfterInterval()
        {
            _processFlags = new List<CalculationProcessFlags>();
            _processErrors = new List<CalculationProcessErrors>();
        }

        public void AddFalg(CalculationProcessFlags processFlags)
        {
            _processFlags.Add(processFlags);
        }

        /// <summary>
        /// Returns a new array on each call, so changing it does not touch the recorded flags.
        /// </summary>
        public CalculationProcessFlags[] GetCurrentDayFlags()
        {
            return _processFlags.ToArray();
        }

        public bool HasFlag(CalculationProcessFlags flag)
        {
            return _processFlags.Contains(flag);
        }

        public void AddError(CalculationProcessErrors processError)
        {
            _processErrors.Add(processError);
        }

        public CalculationProcessErrors[] GetCurrentDayError()
        {
            return _processErrors.ToArray();
        }

        public bool HasError()
        {
            return _processErrors.Any();
        }

        /// <summary>
        /// Maps each recorded error through its Convert method in the order added, building a fresh
        /// array on every read; with no errors the array is empty.
        /// </summary>
        public OperationResultStatus[] SystemLevelErrors
        {
            get
            {
                var systemLevelErrors = new List<OperationResultStatus>();

                foreach (var currentSystemError in _processErrors)
                {
                    systemLevelErrors.Add(currentSystemError.Convert());
                }

                return systemLevelErrors.ToArray();
            }
        }
        #endregion
    }
}
