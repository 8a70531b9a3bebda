/*
 * Holds the data for one day inside the calculation interval as settable properties. It carries
 * the same date, type, status, shift and group values as the before-interval class, plus temporary
 * and final daily work parameters, two integer indexes, employee and monthly parameter-file info,
 * and several further info objects and data-file arrays. As in the other day classes, append-only
 * lists record process flags and errors. These are written with AddFlag and AddError and read
 * through HasFlag, HasError, the Get methods and DaySystemLevelErrors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto {
    public partial class CalculationDayRelatedDataInInterval {
        #region Private Fields

        private readonly List<CalculationProcessFlags> _currentDayFlags;
        private readonly List<CalculationProcessErrors> _daySystemLevelErrors;
        #endregion

        #region ctors

        /// <summary>
        /// The errors list is created before the flags list here, but the order has no effect; both
        /// start empty, so every query works on a fresh instance.
        /// </summary>
        public CalculationDayRelatedDataInInterval() {
            _daySystemLevelErrors        = new List<CalculationProcessErrors>();
            _currentDayFlags                = new List<CalculationProcessFlags>();
        }
        #endregion

        #region Properties

        public      CalculationDailyWorkParameterTemp       DailyWorkParameterTemp          { get; set; }
        public      CalculationDailyWorkParameterFinal      DailyWorkParameterFinal         { get; set; }
        /// <summary>
        /// This is computed from DayTypeEnum on each read rather than stored: it is true only for
        /// RamezanWorkDay or RamezanHoliday, so changing DayTypeEnum changes it at once.
        /// </summary>
        public      bool                                    IsRemezan {
            get {
                return ((DayTypeEnum == DayTypeEnumeration.RamezanWorkDay) ||
                        (DayTypeEnum == DayTypeEnumeration.RamezanHoliday));
            }
        }
        public      int                                     IndexFromStartDateOfMonth       { get; set; }
        public      int                                     IndexFromCalculationStartDate   { get; set; }

        public      bool                                    IsMiddleDay                     { get; set; }

        public PersianDateTime DatePersian { get; set; }
        public DayTypeEnumeration DayTypeEnum { get; set; }
        public DayStatusCalenEnumeration CalendarDayStatusEnum { get; set; }
        /// <summary>
        /// This is nullable, so a day may carry no work-program value while the other statuses are
        /// plain enums.
        /// </summary>
        public DayStatusEmployeeWorkProgramEnumeration? WorkProgramEnum { get; set; }
        public CalculationShiftDayRelatedInfo Shift { get; set; }
        public CalculationGroupDayRelatedInfo Group { get; set; }
        public CalculationMorMamInfo MorMam { get; set; }
        public CalculationOverInfo Over { get; set; }
        public CalculationOverTimeInfo[] OverTimes { get; set; }
        public CalculationDataFileInfo[] DataFiles              { get; set; }
        public CalculationDataFileInfo[]                        DataFilesP                      { get; set; }
        public CalculationEmployeeDayRelatedInfo                EmployeeDayRelatedInfo          { get; set; }
        public ParamFileMonthlyDayRelatedInfo                   ParamFileMonthlyDayRelatedInfo  { get; set; }

        #endregion

        #region Flags

        public void AddFlag(CalculationProcessFlags    processFlags) {
            _currentDayFlags.Add(processFlags);
        }

        public CalculationProcessFlags[] GetCurrentDayFlags() {
            // Returns a snapshot copy, so flags added afterwards are not in it.
            return _currentDayFlags.ToArray();
        }

        public bool HasFlag(CalculationProcessFlags flag) {
            return _currentDayFlags.Contains(flag);
        }

        /// <summary>
        /// This parameterless overload returns true when any flag at all was added, unlike
        /// HasFlag(flag), which tests one value.
        /// </summary>
        public bool HasFlag() {
            return _currentDayFlags.Any();
        }

        #endregion

        #region Errors

        public void AddError(CalculationProcessErrors processError) {
            _daySystemLevelErrors.Add(processError);
        }


        /// <summary>
        /// فهرست خطاهای ثبت شده
        /// </summary>
        /// <returns></returns>
        public CalculationProcessErrors[] GetCurrentDayError() {
            // Builds a new array on each call, so callers cannot alter the stored errors through
            // it.
            return _daySystemLevelErrors.ToArray();
        }

        /// <summary>
        /// نشانگر وجود خطای سیستمی در محاسبات روز
        /// </summary>
        /// <returns></returns>
        public bool HasError() {
            return _daySystemLevelErrors.Any();
        }

        /// <summary>
        /// فهرست خطاهای سیستمی به فرمت مثالی عمومی.
        /// در صورت عدم وجوده خطا لیست تهی برگردانده می شود.
        /// </summary>
        public OperationResultStatus[] DaySystemLevelErrors {
            get {
                var result = new List<OperationResultStatus>();
                foreach (var process in _daySystemLevelErrors) {
                    // Maps each error through its Convert method in the order recorded, so one
                    // added error gives a one-element array. This does the same mapping as
                    // SystemLevelErrors in the other day classes, only under a different name.
                    result.Add(process.Convert());
                }

                return result.ToArray();
            }
        }

        #endregion
    }
}
