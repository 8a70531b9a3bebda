/*
 * Holds the calculation data for one day before the interval: its Persian date, day type, calendar
 * and work-program status, shift information and group information. Flags and errors recorded by
 * calculation steps are kept in private lists created in the constructor. Callers can only append
 * to these lists or read copies of them through the methods below.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public class NewCalculationDayRelatedDataBeforeInterval
    {
        #region Properties
        public PersianDateTime DatePersian { get; set; }
        public DayTypeEnumeration DayTypeEnum { get; set; }
        public DayStatusCalenEnumeration CalendarDayStatusEnum { get; set; }
        public DayStatusEmployeeWorkProgramEnumeration? WorkProgramEnum { get; set; }
        public NewCalculationShiftDayRelatedInfo Shift { get; set; }
        public NewCalculationGroupDayRelatedInfo Group { get; set; }
        #endregion




        #region Methods
        /// <summary>
        /// Insertion order is kept and duplicates are allowed; HasFlag only asks whether at least
        /// one equal flag was added.
        /// </summary>
        private readonly List<CalculationProcessFlags> _processFlags;

        private readonly List<CalculationProcessErrors> _processErrors;

        /// <summary>
        /// Both lists start empty here, so HasError is false and both getters return empty arrays
        /// until something is added.
        /// </summary>
        public NewCalculationDayRelatedDataBeforeInterval()
        {
            _processFlags = new List<CalculationProcessFlags>();
            _processErrors = new List<CalculationProcessErrors>();
        }

        public void AddFalg(CalculationProcessFlags processFlags)
        {
            _processFlags.Add(processFlags);
        }

        /// <summary>
        /// ToArray hands back a separate copy, so callers cannot alter the stored flags through the
        /// result.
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
        /// Recomputed on every read by passing each error through its Convert method in the order
        /// added; no errors yields an empty array.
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
