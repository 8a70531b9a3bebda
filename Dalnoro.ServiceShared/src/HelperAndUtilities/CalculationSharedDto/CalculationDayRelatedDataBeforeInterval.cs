/*
 * Holds one day's calculation inputs as settable properties: a PersianDateTime date, the day type,
 * calendar and work-program statuses, shift info and group info. It also keeps append-only lists
 * of process flags and process errors. Callers record markers with AddFlag and AddError during
 * processing and query them later through HasFlag, HasError, the Get methods or SystemLevelErrors.
 * Nothing removes entries, so each query reflects every marker added up to that point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto {
    public class CalculationDayRelatedDataBeforeInterval {
        #region Private Fields

        private readonly List<CalculationProcessFlags> _currentDayFlags;
        /// <summary>
        /// Errors are stored in recording order, and this list is the sole source for
        /// GetCurrentDayError, HasError and SystemLevelErrors.
        /// </summary>
        private readonly List<CalculationProcessErrors> _daySystemLevelErrors;

        #endregion

        #region ctors

        /// <summary>
        /// Starting both lists empty means queries are valid right after construction and never
        /// meet a null list.
        /// </summary>
        public CalculationDayRelatedDataBeforeInterval() {
            _currentDayFlags                = new List<CalculationProcessFlags>();
            _daySystemLevelErrors        = new List<CalculationProcessErrors>();
        }

        #endregion

        #region Properties

        public      PersianDateTime                         DatePersian                 { get; set; }

        public      DayTypeEnumeration                      DayTypeEnum                 { get; set; }

        public      DayStatusCalenEnumeration               CalendarDayStatusEnum       { get; set; }
        public      DayStatusEmployeeWorkProgramEnumeration? WorkProgramEnum            { get; set; }


        public      CalculationShiftDayRelatedInfo          Shift                       { get; set; }
        public      CalculationGroupDayRelatedInfo          Group                       { get; set; }

        #endregion

        #region Flags

        public void AddFlag(CalculationProcessFlags    processFlags) {
            _currentDayFlags.Add(processFlags);
        }
        public CalculationProcessFlags[] GetCurrentDayFlags() {
            return _currentDayFlags.ToArray();
        }
        public bool HasFlag(CalculationProcessFlags flag) {
            // This is a linear search using the enum's equality, and it returns true if the flag
            // was added at least once, however many times.
            return _currentDayFlags.Contains(flag);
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
            // Returns a copy, so the caller cannot change the stored errors through it.
            return _daySystemLevelErrors.ToArray();
        }


        /// <summary>
        /// نشانگر وجود خطای سیستمی در محاسبات روز
        /// </summary>
        /// <returns></returns>
        public bool HasError() {
            return _daySystemLevelErrors.Any();
        }

        #endregion

        #region Read Only Get

        /// <summary>
        /// فهرست خطاهای سیستمی به فرمت مثالی عمومی.
        /// در صورت عدم وجوده خطا لیست تهی برگردانده می شود.
        /// </summary>
        public OperationResultStatus[] SystemLevelErrors {
            get {
                var result = new List<OperationResultStatus>();
                foreach (var process in _daySystemLevelErrors) {
                    // Errors are converted one by one in the order they were added; with none
                    // recorded the loop does not run and an empty array comes back.
                    result.Add(process.Convert());
                }

                return result.ToArray();
            }
        }

        #endregion
    }
}
