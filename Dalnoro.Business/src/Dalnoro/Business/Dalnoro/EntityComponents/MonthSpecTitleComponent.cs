/*
 * Merges month-spec titles loaded through MonthSpecTitleBusinessObject with two built-in titles
 * assembled in memory from CardExceptionDefinitions, then filters and sorts the combined list in
 * memory. SearchMonthSpec and FindWithDefaultFilter both follow this load, merge and filter path.
 * FindByExpression instead passes the expression to the business object's Search and returns
 * stored rows only. CheckInputErrors gathers every failed validation rule for a title and then
 * throws a single business fault. Dispose uses a flag so the base cleanup runs once per instance.
 */
using System;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.Data;
using ServiceShared;
using Dalnoro.Data.CustomValidation;
using System.Collections.Generic;
using System.Data.Entity;
using LinqKit;
using Dalnoro.Common.Predicate;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Dalnoro.EntityComponents {
    public class MonthSpecTitleComponent : BaseComponent {

        #region variables

        /// <summary>
        /// Set by the first Dispose call so that later calls return early instead of disposing the
        /// base again.
        /// </summary>
        private bool isDisposed;

        #endregion

        #region constructor/destructor

        public MonthSpecTitleComponent(DalnoroEntities database, SharedParameters sharedParameter)
            : base(database, sharedParameter) { }

        #endregion

        /// <summary>
        /// Filtering happens after the merge, so the predicate also sees the two built-in titles
        /// that have no database row; sorting is applied only to the rows that pass the filter.
        /// </summary>
        public List<MonthSpecTitle> SearchMonthSpec(ServicePredicateBuilder<MonthSpecTitle> predicate) {
            var titles = (new MonthSpecTitleBusinessObject(this.Database)
                .GetAll(null)
                .ToList());
            titles.AddRange(MonthSpecTitleComponent.GetUndefinedMonthSpecTitles());

            // The compiled delegate runs over the in-memory list, so any filter expression that
            // compiles can be used, whether or not a query provider could translate it.
            var result = titles.Where(predicate.Filter.Predicate.Compile());
            return predicate.Sorting.Sorter.Sort(result).ToList();
        }


        /// <summary>
        /// Builds a new list of two titles on every call, reading CardExceptionDefinitions at that
        /// moment, so callers may add or change entries without touching shared state.
        /// </summary>
        public static IEnumerable<MonthSpecTitle> GetUndefinedMonthSpecTitles() {
            var result = new List<MonthSpecTitle>();

            MonthSpecTitle monthSpecTitle1 = new MonthSpecTitle();

            // ID, MinValue, MaxValue and the counter base value all take the same constant, so
            // MinValue equals MaxValue and the base value lies within that single-point range.
            monthSpecTitle1.MinValue = CardExceptionDefinitions.MonthSpec1MaxAllowed;
            monthSpecTitle1.MaxValue = CardExceptionDefinitions.MonthSpec1MaxAllowed;
            monthSpecTitle1.MonthSpecTitleID = CardExceptionDefinitions.MonthSpec1MaxAllowed;
            monthSpecTitle1.OutOfCardExceptionCounterBaseValue = CardExceptionDefinitions.MonthSpec1MaxAllowed;
            // A nonzero flag value maps to true, and zero maps to false.
            monthSpecTitle1.IsCrossDayAllowed = (CardExceptionDefinitions.MaximumMonthlyExceptionalWorkingHourLimitationIsApplicable != 0);
            monthSpecTitle1.TitleFieldName = "MonthSpec1";
            monthSpecTitle1.TitleName = "سقف اضافه کار ماهیانه";
            monthSpecTitle1.IsForRegularization =
                (CardExceptionDefinitions.MaximumMonthlyExceptionalWorkingHourLimitationRegularisationIsAllowed != 0);

            result.Add(monthSpecTitle1);

            MonthSpecTitle monthSpecTitle2 = new MonthSpecTitle();

            monthSpecTitle2.MinValue = CardExceptionDefinitions.MonthSpec2MaxAllowed;
            monthSpecTitle2.MaxValue = CardExceptionDefinitions.MonthSpec2MaxAllowed;
            monthSpecTitle2.MonthSpecTitleID = CardExceptionDefinitions.MonthSpec2MaxAllowed;
            monthSpecTitle2.OutOfCardExceptionCounterBaseValue = CardExceptionDefinitions.MonthSpec2MaxAllowed;
            monthSpecTitle2.IsCrossDayAllowed = (CardExceptionDefinitions.MaximumMonthlyOutofCardWorkingHourLimitationIsApplicable != 0);
            monthSpecTitle2.TitleFieldName = "MonthSpec2";
            monthSpecTitle2.TitleName = "اضافه کار خارج از کارت";
            monthSpecTitle2.IsForRegularization =
                (CardExceptionDefinitions.MaximumMonthlyOutofCardExceptionalWorkingHourLimitationRegularisationIsAllowed != 0);

            result.Add(monthSpecTitle2);

            return result;

        }

        /// <summary>
        /// LinqKit's Expand inlines nested Invoke calls so the expression can be passed to Search;
        /// built-in titles are not part of this result.
        /// </summary>
        internal List<MonthSpecTitle> FindByExpression(Expression<Func<MonthSpecTitle, bool>> predicate, List<string> includes = null) {
            return new MonthSpecTitleBusinessObject(this.Database).Search(predicate.Expand(), includes).ToList();
        }

        internal List<MonthSpecTitle> FindWithDefaultFilter(Expression<Func<MonthSpecTitle, bool>> predicate, List<string> includes = null) {
            var businessObject = new MonthSpecTitleBusinessObject(this.Database);

            // Every stored row is read first because the filtering below runs in memory rather
            // than in the query.
            var firstResult = businessObject.Search(row => true, null).ToList();
            firstResult.AddRange(MonthSpecTitleComponent.GetUndefinedMonthSpecTitles());

            Expression<Func<MonthSpecTitle, bool>> q1 = c => true;

            // q1 is always true, so the combined predicate gives the same result as predicate
            // alone.
            var p = PredicateBuilder.And(q1, predicate);

            return firstResult.Where(p.Compile()).ToList();
        }

        /// <summary>
        /// A null item throws at once; otherwise each failed rule adds a status code, and all codes
        /// are thrown together in one fault.
        /// </summary>
        private static void CheckInputErrors(MonthSpecTitle item) {
            if (item == null) {
                throw FaultHelper.BusinessFault(OperationResultStatus.ReferenceObjectNotFoundInDataBase);
            }

            StringBuilder checkingValidationErrorsMessageBuilder = new StringBuilder();
            var checkExceptions = new List<OperationResultStatus>();

            if (item == null) {
                throw FaultHelper.BusinessFault(OperationResultStatus.ReferenceObjectNotFoundInDataBase);
            }

            // Titles whose ID is below 91012 are reported as SystemExceptionMonthSpecTitle.
            if (item.MonthSpecTitleID < 91012) {
                checkExceptions.Add(OperationResultStatus.SystemExceptionMonthSpecTitle);
            }

            if (string.IsNullOrWhiteSpace(item.TitleName)) {
                checkExceptions.Add(OperationResultStatus.DescriptionIsEmpty);
            }

            if (string.IsNullOrWhiteSpace(item.TitleFieldName)) {
                checkExceptions.Add(OperationResultStatus.MonthSpecTitleFieldNameIsEmpty);
            }

            // For example, MinValue 10 with MaxValue 5 adds this status.
            if (item.MinValue > item.MaxValue) {
                checkExceptions.Add(OperationResultStatus.OvertimeTitleMaxValueMustBeGreaterOrEqualThanMinValue);
            }

            // In Detail counter mode, the out-of-card base value must satisfy IsBetween against
            // MinValue and MaxValue.
            if (item.CardTimerCounterID == CardTimerCounterEnumeration.Detail && !item.OutOfCardExceptionCounterBaseValue.IsBetween(item.MinValue, item.MaxValue)) {
                checkExceptions.Add(OperationResultStatus.OvertimeTitleComputerTimerCounterIDmustSetAreadyInDetailMode);
            }

            // In Monthly mode the bounds are inclusive: with MinValue 0 and MaxValue 60, a base
            // value of 60 passes and 61 fails.
            if ((int)item.CardTimerCounterID == (int)CardTimerCounterEnumeration.Monthly && (item.OutOfCardExceptionCounterBaseValue < item.MinValue || item.OutOfCardExceptionCounterBaseValue > item.MaxValue)) {
                checkExceptions.Add(OperationResultStatus.MonthSpecTitleOutofCardCounterBaseValueMustBeinRange);
            }

            // Each custom validator result adds its error type and appends one line with the
            // validator's ID and message.
            var SystemCheckResults = CustomValidatorChecker.CheckValidity(item, null);
            foreach (var checkResult in SystemCheckResults) {
                checkExceptions.Add(checkResult.ValidationErrorType);
                checkingValidationErrorsMessageBuilder.Append(string.Format("\nTitleName: {0}, TitleValidationMessage: {1}", checkResult.ValidationErrorID, checkResult.ErrorMessage));
            }

            if (checkExceptions.Count > 0) {
                // The title ID goes at the end of the collected messages to identify which item
                // failed.
                checkingValidationErrorsMessageBuilder.Append(string.Format("MonthSpecTitleID: {0}", item.MonthSpecTitleID));
                throw FaultHelper.BusinessFault(checkExceptions.ToArray(), checkingValidationErrorsMessageBuilder.ToString());
            }
        }

        private static void CheckDependenciesBeforeInsert(MonthSpecTitle item) {
        }

        protected override void Dispose(bool disposing) {
            if (isDisposed) {
                return;
            }
            isDisposed = true;
            base.Dispose(disposing);
        }
    }
}
