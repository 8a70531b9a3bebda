/*
 * Holds one day's calculation inputs as settable properties: a PersianDateTime date, the day type,
 * calendar and work-program statuses, shift info and data files. It also keeps two append-only
 * lists, one of process flags and one of process errors. Processing code records markers through
 * AddFlag and AddError, and later code reads them with HasFlag, HasError, the Get methods or
 * SystemLevelErrors. The lists are reachable only through these members, so entries can be added
 * but never removed or reordered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto {
    public class CalculationDayRelatedDataAfterInterval {
        #region Private Fields

        /// <summary>
        /// Flags are kept in the order added, and duplicates stay because Add does no check.
        /// </summary>
        private readonly List<CalculationProcessFlags> _currentDayFlags;
        private readonly List<CalculationProcessErrors> _daySystemLevelErrors;

        #endregion

        #region ctors

        /// <summary>
        /// Both lists start empty, so HasFlag and HasError return false and the array getters
        /// return empty arrays until something is added.
        /// </summary>
        public CalculationDayRelatedDataAfterInterval() {
            _currentDayFlags                = new List<CalculationProcessFlags>();
            _daySystemLevelErrors        = new List<CalculationProcessErrors>();
        }

        #endregion

        #region Properties

        public      PersianDateTime                         DatePersian                 { get; set; }

        public      DayTypeEnumeration                      DayTypeEnum                 { get; set; }

        public      DayStatusCalenEnumeration               CalendarDayStatusEnum       { get; set; }
        /// <summary>
        /// This is nullable, unlike the other statuses, so the day may carry no work-program value.
        /// </summary>
        public      DayStatusEmployeeWorkProgramEnumeration? WorkProgramEnum       { get; set; }


        public      CalculationShiftDayRelatedInfo          Shift                       { get; set; }
        public      CalculationDataFileInfo[]               DataFiles                   { get; set; }

        #endregion

        #region Flags

        public void AddFlag(CalculationProcessFlags    processFlags) {
            _currentDayFlags.Add(processFlags);
        }
        public CalculationProcessFlags[] GetCurrentDayFlags() {
            // ToArray gives a new array: editing it leaves the stored flags alone, and later
            // AddFlag calls do not appear in it.
            return _currentDayFlags.ToArray();
        }
        public bool HasFlag(CalculationProcessFlags flag) {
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
                    // Each error goes through its Convert method in recording order, so two added
                    // errors give two entries in that order, and a new array is built on every
                    // read.
                    result.Add(process.Convert());
                }

                return result.ToArray();
            }
        }

        #endregion
    }
}
