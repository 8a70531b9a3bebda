/*
 * Counts, lists and bulk-updates employees chosen by a view predicate, covering floating type, end
 * date, active status and the cut flag. Every method first runs predicate validation, and each
 * update also checks its field/value pairs. Counts and lists come from employee view queries.
 * Floating type and active-status updates pass the pairs to a logged update. End-date updates
 * build one record per matching employee and send them in one logged bulk update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class  EmployeeComponent:BaseComponent
    {
        #region Update
        public bool BulkSaveForFloatingType(ServicePredicateBuilder<ViewEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            UtilityComponent.ValidatePredicateForListOfUnit(predicate);
            // Floating-type-specific check on the predicate, run after the general and unit checks
            // and before any key validation or write.
            this.ValidateListOfConstantValueForChangeFloatingType(predicate);
            // Checks the update keys against the properties of EmployeeFloatingType before
            // anything is written.
            ValidateKeysAgainstProperties<EmployeeFloatingType>(fieldAndValueForUpdate);
            return DbUpdateWithLogHistory(predicate, fieldAndValueForUpdate, true, true);
        }
        #endregion

        #region EndDate

        #region List
        public List<EmployeeEndDate> GetListForEndDate(ServicePredicateBuilder<ViewEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            var list = this.GetMainListForEndDate(predicate);
            // A null or empty result becomes an empty list, so callers can enumerate it without a
            // null check.
            if (list.IsCollectionNullOrEmpty())
                return new List<EmployeeEndDate>();
            return MapSummaries<EmployeeEndDate>(list);
        }

        public int GetCountForEndDate(ServicePredicateBuilder<ViewEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            UtilityComponent.ValidatePredicateForListOfUnit(predicate);
            // Counts through QueryViewEmployees2, the same query the end-date update uses, so
            // count and update are drawn from the same query.
            return QueryViewEmployees2(predicate).Count();

        }
        #endregion

        #region Update
        public bool BulkSaveForEndDate(ServicePredicateBuilder<ViewEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {

            // Rejects the request when no pairs are sent or every value is null.
            if (fieldAndValueForUpdate.IsCollectionNullOrEmpty() || fieldAndValueForUpdate.All(x => x.Value == null))
                throw ExceptionHelper.CreateProcessExeption(OperationResultStatus.FailedBecauseNoDataForUpdateIsSent);
            // First throws if no pair has the key "EndDate", so the caller must send it; other
            // pairs are not used here.
            var endDate = fieldAndValueForUpdate.First(x => x.Key == "EndDate");
            if (endDate.Value == null || UtilityComponent.IsValueValidForServicePersianDateTimeParse(endDate.Value.ToString()) == false)
                throw ExceptionHelper.CreateProcessExeption(OperationResultStatus.DateEndIsNotValid);
            var pepDate = UtilityComponent.ParseServicePersianDateTime(endDate.Value.ToString());
            UtilityComponent.ValidatePredicate(predicate);
            UtilityComponent.ValidatePredicateForListOfUnit(predicate);
            // Only employee numbers are projected; the query runs when the loop below enumerates
            // it.
            var employees = QueryViewEmployees2(predicate)
                                     .Select(row => row.Emp_No);
            var employeeEndDate = new List<EmployeeEndDate>();
            foreach (var item in employees)
            {
                var ee = new EmployeeEndDate();
                ee.Emp_No = item;
                // Only the day-of-year number is stored, so the year is dropped and dates with the
                // same day number in different years give the same value.
                ee.fw_EmployeeEndDate = pepDate.DayOfYear;
                employeeEndDate.Add(ee);
            }
            return this.DbBulkUpdateWithLogHistory<EmployeeEndDate>(employeeEndDate);

        }
        #endregion


        #endregion  

        #region SysActive
        #region List

        public int GetCountForSysActive(ServicePredicateBuilder<ViewEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            UtilityComponent.ValidatePredicateForListOfUnit(predicate);
            return GetViewEmployees(predicate).Count();
        }

        #endregion

        #region Update
        public bool BulkSaveForSysActive(ServicePredicateBuilder<ViewEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            UtilityComponent.ValidatePredicateForListOfUnit(predicate);
            ValidateKeysAgainstProperties<EmployeeSysActive>(fieldAndValueForUpdate);

            // Uses different flags from the floating-type save: false, false, a null argument and
            // a trailing true.
            return DbUpdateWithLogHistory(predicate, fieldAndValueForUpdate, false, false, null, true);
        }

        #endregion

        #endregion

        #region IsCut
        public int GetCountForIsCut(ServicePredicateBuilder<ViewEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            // An IsCut-specific predicate check runs between the general check and the unit check.
            ValidatePredicateForGetCountForIsCut(predicate);
            UtilityComponent.ValidatePredicateForListOfUnit(predicate);
            return GetViewEmployees(predicate).Count();
        }
        #endregion
    }
}
