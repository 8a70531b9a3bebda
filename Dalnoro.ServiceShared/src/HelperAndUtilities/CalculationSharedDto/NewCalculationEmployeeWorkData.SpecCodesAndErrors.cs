/*
 * Adds read-only views and error and flag handling to an employee's calculation data. Ten SpecCode
 * display properties convert their matching SpecCodeNValue on every read. The error and flag
 * members wrap the employeeErrors and employeeFlags collections held by the rest of this partial
 * class. Errors come from two sources: employee-level entries recorded with AddError, and per-day
 * entries reported by the items in dayDataInInterval. HasError joins both, and callers read errors
 * and flags back as array snapshots or as converted OperationResultStatus values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    /// <summary>
    /// مربوط به محاسبه حقوق
    /// اطلاعات پردازش کامل یک کارمند است که گروه های مختلف دارد
    /// اطلاعات پردازش دوره است
    /// برای پردازش دوباره فقط یک بار پر می شود
    /// </summary>
    public partial class NewCalculationEmployeeWorkData
    {
        /// <summary>
        /// Recomputed on every read by passing SpecCode1Value to ConvertMinutesToTimeDuration, with
        /// nothing cached. The nine properties below follow the same pattern for their matching
        /// SpecCodeNValue, so a changed value shows on the next read.
        /// </summary>
        public int SpecCode1ValueShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SpecCode1Value);
            }
        }

        public int SpecCode2ValueShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SpecCode2Value);
            }
        }

        public int SpecCode3ValueShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SpecCode3Value);
            }
        }

        public int SpecCode4ValueShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SpecCode4Value);
            }
        }

        public int SpecCode5ValueShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SpecCode5Value);
            }
        }

        public int SpecCode6ValueShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SpecCode6Value);
            }
        }

        public int SpecCode7ValueShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SpecCode7Value);
            }
        }

        public int SpecCode8ValueShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SpecCode8Value);
            }
        }

        public int SpecCode9ValueShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SpecCode9Value);
            }
        }

        public int SpecCode10ValueShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SpecCode10Value);
            }
        }

        /// <summary>
        /// خطای سطح کارمند یا سیستم وجود دارد
        /// </summary>
        public bool HasEmployeeLevelError
        {
            get
            {
                // True once employeeErrors holds at least one entry, whatever the entry is.
                return employeeErrors.Any();
            }
        }

        /// <summary>
        /// خطای سطح روز وجود دارد
        /// </summary>
        public bool HasDayRelatedError
        {
            get
            {
                // When dayDataInInterval is null there are no day entries to check, so the
                // property returns false instead of scanning.
                if (dayDataInInterval != null)
                {
                    // Any stops at the first day whose HasError returns true, so later days are
                    // not checked once an error is found.
                    return dayDataInInterval.Any(itr => itr.HasError());
                }
                return false;
            }
        }

        /// <summary>
        /// کارمند خطا دارد
        /// </summary>
        public bool HasError
        {
            get
            {
                // The || short-circuits, so the per-day scan runs only when there is no
                // employee-level error.
                return HasEmployeeLevelError || HasDayRelatedError;
            }
        }

        public void AddError(CalculationProcessErrors processError)
        {
            employeeErrors.Add(processError);
        }

        public CalculationProcessErrors[] GetErrors()
        {
            // ToArray returns a new array, so callers cannot add to or remove from employeeErrors
            // through the result.
            return employeeErrors.ToArray();
        }

        public OperationResultStatus[] EmployeeSystemLevelErrors
        {
            get
            {
                // Built again on each read, with one converted status per recorded error in the
                // collection's enumeration order; with no errors the result is an empty array.
                var statuses = new List<OperationResultStatus>();
                foreach (var e in employeeErrors)
                {
                    statuses.Add(e.Convert());
                }

                return statuses.ToArray();
            }
        }

        public void AddFlag(CalculationProcessFlags processFlags)
        {
            employeeFlags.Add(processFlags);
        }

        public CalculationProcessFlags[] GetFlags()
        {
            // Like GetErrors, this returns a fresh array, so changing it does not touch
            // employeeFlags.
            return employeeFlags.ToArray();
        }

        public bool HasFlag(CalculationProcessFlags flag)
        {
            // Uses the collection's Contains, so this is true only if a flag equal to the argument
            // was added through AddFlag.
            return employeeFlags.Contains(flag);
        }

    }
}
