/*
 * Exposes display values for ten special-code minute totals, plus the errors and flags gathered
 * for an employee and for each day. Employee-level errors and flags are kept in employeeErrors and
 * employeeFlags. Day-level state is read from dayDataInInterval, and when that is null every day
 * query reports nothing. HasError combines both levels. DayErrors and DayFlags build per-day
 * summaries, keyed by Persian date, only for days that have something to report.
 */
using Dalnoro.Common;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public partial class CalculationEmployeeWorkData
    {
        #region Fields (processed data & errors)

        #endregion

        #region Display Related


        /// <summary>
        /// Each ShowFormat property passes the stored minute count through
        /// ConvertMinutesToTimeDuration on every read; nothing is cached, so it always reflects the
        /// current SpecCode value.
        /// </summary>
        public int SpecCode1ValueShowFormat
        { get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.SpecCode1Value); } }

        public int SpecCode2ValueShowFormat
        { get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.SpecCode2Value); } }

        public int SpecCode3ValueShowFormat
        { get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.SpecCode3Value); } }

        public int SpecCode4ValueShowFormat
        { get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.SpecCode4Value); } }

        public int SpecCode5ValueShowFormat
        { get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.SpecCode5Value); } }

        public int SpecCode6ValueShowFormat
        { get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.SpecCode6Value); } }

        public int SpecCode7ValueShowFormat
        { get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.SpecCode7Value); } }

        public int SpecCode8ValueShowFormat
        { get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.SpecCode8Value); } }

        public int SpecCode9ValueShowFormat
        { get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.SpecCode9Value); } }

        public int SpecCode10ValueShowFormat
        { get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.SpecCode10Value); } }

        #endregion

        #region Fields (System Level)

        /// <summary>
        /// True once at least one error has been added through AddError.
        /// </summary>
        public bool HasEmployeeLevelError
        { get { return employeeErrors.IsCollectionNotNullOrEmpty(); } }

        public bool HasDayRelatedError
        {
            get
            {
                // A null day list means no day data is present, so it counts as having no day
                // errors instead of throwing.
                if (this.dayDataInInterval != null)
                {
                    // Any stops scanning at the first day that reports an error.
                    return this.dayDataInInterval.Any(x => x.HasError());
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// The short-circuiting || skips the day scan whenever an employee-level error already
        /// exists.
        /// </summary>
        public bool HasError
        { get { return this.HasEmployeeLevelError || this.HasDayRelatedError; } }

        /// <summary>
        /// Errors added here feed HasEmployeeLevelError, GetErrors and EmployeeSystemLevelErrors.
        /// </summary>
        public void AddError(CalculationProcessErrors processError)
        {
            this.employeeErrors.Add(processError);
        }

        public CalculationProcessErrors[] GetErrors()
        {
            // ToArray gives a new array, so later AddError calls do not change a result already
            // returned.
            return employeeErrors.ToArray();
        }

        public OperationResultStatus[] EmployeeSystemLevelErrors
        {
            get
            {
                var statuses = new List<OperationResultStatus>();
                // Each stored error is mapped to an OperationResultStatus in insertion order, and
                // a fresh array is built on every read.
                foreach (var error in this.employeeErrors)
                {
                    statuses.Add(error.Convert());
                }

                return statuses.ToArray();
            }
        }

        public CalculationDayErrorInfo[] DayErrors
        {
            get
            {
                // An empty array rather than null lets callers iterate without a null check.
                if (this.dayDataInInterval == null)
                    return new CalculationDayErrorInfo[0];

                // Only days whose HasError is true produce an entry, one per such day, in the
                // order of dayDataInInterval.
                return this.dayDataInInterval.Where(x => x.HasError()).Select(x =>
                {
                    var day = new CalculationDayErrorInfo();
                    day.Date = x.DatePersian;
                    day.Errors = x.DaySystemLevelErrors;
                    return day;
                }).ToArray();
            }
        }

        public void AddFlag(CalculationProcessFlags processFlags)
        {
            this.employeeFlags.Add(processFlags);
        }

        public CalculationProcessFlags[] GetFlags()
        {
            return employeeFlags.ToArray();
        }

        /// <summary>
        /// Plain membership test against the employee-level flags; it does not look at day flags.
        /// </summary>
        public bool HasFlag(CalculationProcessFlags flag)
        {
            return this.employeeFlags.Contains(flag);
        }

        public CalculationDayFlagInfo[] DayFlags
        {
            get
            {
                if (this.dayDataInInterval == null)
                    return new CalculationDayFlagInfo[0];

                // Mirrors DayErrors, but filters days with HasFlag and copies each day's current
                // flags.
                return this.dayDataInInterval.Where(x => x.HasFlag()).Select(x =>
                {
                    var day = new CalculationDayFlagInfo();
                    day.Date = x.DatePersian;
                    day.Flags = x.GetCurrentDayFlags();
                    return day;
                }).ToArray();
            }
        }

        #endregion
    }
}
