/*
 * Counts and bulk-updates employee rows chosen by a caller-supplied ViewEmployee predicate. Each
 * method first validates the predicate, then adds its own filters to it: not deleted and state
 * CooperationExisting, plus FloatingType TypedOne for the Jobran and FloatingInformation methods.
 * Each GetCountFor method with a BulkSaveFor partner adds the same filters as that partner. Most
 * saves check the update field names against a feature-specific type and then call BulkSave. The
 * EstehSaveMain save instead builds one DTO per matching employee number and passes them to
 * BulkUpdateViaBulkInsert.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Data;
using Dalnoro.Common.Predicate;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using Dalnoro.Framework.BusinessBase;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class EmployeeComponent : BaseComponent
    {
        #region GetCountForMazadMor

        /// <summary>
        /// Returns the Count property of QueryViewEmployeeList's result. The other counts here call
        /// Count() on QueryViewEmployees2 instead.
        /// </summary>
        public int GetCountForMazadMor(ServicePredicateBuilder<ViewEmployee> predicate)
        {
            // Validation runs before any filter is added, so it sees only the criteria the caller
            // supplied.
            UtilityComponent.ValidatePredicate(predicate);
            // AddCriteria's return value is discarded and the same object goes on to the query, so
            // these filters are kept in the caller's predicate object itself. A caller that reuses
            // the object afterwards carries them along.
            predicate.AddCriteria(row => row.IsDeleted == false);
            predicate.AddCriteria(row => row.State.Id == (int)StateIdForEmployee.CooperationExisting);
            return QueryViewEmployeeList(predicate).Count;
        }

        #endregion

        #region GetCountForOversLimitation

        public int GetCountForOversLimitation(ServicePredicateBuilder<ViewEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            predicate.AddCriteria(row => row.IsDeleted == false);
            predicate.AddCriteria(row => row.State.Id == (int)StateIdForEmployee.CooperationExisting);
            return QueryViewEmployees2(predicate).Count();
        }

        #endregion

        #region BulkSaveForOversLimitation

        /// <summary>
        /// Rows are selected through ViewEmployee, but the update keys are checked against
        /// EmployeeOversLimitation. The bool from BulkSave is returned as is.
        /// </summary>
        public bool BulkSaveForOversLimitation(ServicePredicateBuilder<ViewEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            predicate.AddCriteria(row => row.State.Id == (int)StateIdForEmployee.CooperationExisting);
            predicate.AddCriteria(row => row.IsDeleted == false);
            // The key check comes after the filters and before BulkSave, so the field list is
            // examined before any write starts.
            ValidateKeysAgainstProperties<EmployeeOversLimitation>(fieldAndValueForUpdate);
            return BulkSave(predicate, fieldAndValueForUpdate, true, true, true, true);
        }

        #endregion

        #region GetCountForFixKar

        /// <summary>
        /// Adds the same two filters as BulkSaveForFixKar, so for the same caller criteria the
        /// count covers the rows that save selects.
        /// </summary>
        public int GetCountForFixKar(ServicePredicateBuilder<ViewEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            predicate.AddCriteria(row => row.IsDeleted == false);
            predicate.AddCriteria(row => row.State.Id == (int)StateIdForEmployee.CooperationExisting);
            return QueryViewEmployees2(predicate).Count();
        }

        #endregion

        #region BulkSaveForFixKar

        public bool BulkSaveForFixKar(ServicePredicateBuilder<ViewEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            predicate.AddCriteria(row => row.State.Id == (int)StateIdForEmployee.CooperationExisting);
            predicate.AddCriteria(row => row.IsDeleted == false);
            ValidateKeysAgainstProperties<EmployeeFixKar>(fieldAndValueForUpdate);
            // The four boolean flags are passed identically by every BulkSave call in this class.
            return BulkSave(predicate, fieldAndValueForUpdate, true, true, true, true);
        }

        #endregion

        #region GetPeldaviaHistory

        public List<EmployeePeldaviaHistory> GetPeldaviaHistory(int employeeNumber)
        {
            // The single number is wrapped in a list because GetEmployeesFromCacheV2 takes a list
            // of employee numbers.
            List<int> employeeNumbers = new List<int>();
            employeeNumbers.Add(employeeNumber);
            // The cached employees are never read here; the history is loaded straight from
            // EmployeePeldaviaHistoryComponent below.
            List<EmployeeCache> cachedEmployees = GetEmployeesFromCacheV2(employeeNumbers);
            // A new EmployeePeldaviaHistoryComponent is built on each call from this component's
            // Database and SharedParameter, and its list is returned unchanged.
            return new EmployeePeldaviaHistoryComponent(Database, SharedParameter).GetPeldaviaHistory(employeeNumber);
        }

        #endregion

        #region GetCountForPeldavia

        /// <summary>
        /// Adds the same filters as BulkSaveForPeldavia, so this count and that save look at the
        /// same rows for a given caller predicate.
        /// </summary>
        public int GetCountForPeldavia(ServicePredicateBuilder<ViewEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            predicate.AddCriteria(row => row.IsDeleted == false);
            predicate.AddCriteria(row => row.State.Id == (int)StateIdForEmployee.CooperationExisting);
            return QueryViewEmployees2(predicate).Count();
        }

        #endregion

        #region BulkSaveForPeldavia

        public bool BulkSaveForPeldavia(ServicePredicateBuilder<ViewEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            predicate.AddCriteria(row => row.State.Id == (int)StateIdForEmployee.CooperationExisting);
            predicate.AddCriteria(row => row.IsDeleted == false);
            // The keys are checked against EmployeePeldavia before BulkSave runs.
            ValidateKeysAgainstProperties<EmployeePeldavia>(fieldAndValueForUpdate);
            return BulkSave(predicate, fieldAndValueForUpdate, true, true, true, true);
        }

        #endregion

        #region GetCountForMazadAndKasrEsth

        /// <summary>
        /// Adds the same two filters as BulkSaveForMazadAndKasrEsth before counting through
        /// QueryViewEmployees2.
        /// </summary>
        public int GetCountForMazadAndKasrEsth(ServicePredicateBuilder<ViewEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            predicate.AddCriteria(row => row.IsDeleted == false);
            predicate.AddCriteria(row => row.State.Id == (int)StateIdForEmployee.CooperationExisting);
            return QueryViewEmployees2(predicate).Count();
        }

        #endregion

        #region BulkSaveForMazadAndKasrEsth

        public bool BulkSaveForMazadAndKasrEsth(ServicePredicateBuilder<ViewEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            predicate.AddCriteria(row => row.State.Id == (int)StateIdForEmployee.CooperationExisting);
            predicate.AddCriteria(row => row.IsDeleted == false);
            ValidateKeysAgainstProperties<EmployeeMazadAndKasrEsth>(fieldAndValueForUpdate);
            return BulkSave(predicate, fieldAndValueForUpdate, true, true, true, true);
        }

        #endregion

        #region GetCountForProductivityAndKasrEsth

        /// <summary>
        /// Uses the same two filters and query method as GetCountForMazadAndKasrEsth, so both
        /// return the same number for identical caller criteria.
        /// </summary>
        public int GetCountForProductivityAndKasrEsth(ServicePredicateBuilder<ViewEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            predicate.AddCriteria(row => row.IsDeleted == false);
            predicate.AddCriteria(row => row.State.Id == (int)StateIdForEmployee.CooperationExisting);
            return QueryViewEmployees2(predicate).Count();

        }

        #endregion

        #region GetCountForeEstehSaveMain

        public int GetCountForeEstehSaveMain(ServicePredicateBuilder<ViewEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            predicate.AddCriteria(row => row.IsDeleted == false);
            predicate.AddCriteria(row => row.State.Id == (int)StateIdForEmployee.CooperationExisting);
            return QueryViewEmployees2(predicate).Count();
        }
        #endregion

        #region BulkSaveForEstehSaveMain

        /// <summary>
        /// Every selected employee gets the same esteSaveValue. Unlike the other saves, this one
        /// takes no field list and runs no key check.
        /// </summary>
        public bool BulkSaveForEstehSaveMain(ServicePredicateBuilder<ViewEmployee> predicate, int esteSaveValue)
        {
            // Deleted rows and rows outside the CooperationExisting state are filtered out here,
            // as in GetCountForeEstehSaveMain for the same predicate.
            UtilityComponent.ValidatePredicate(predicate);
            predicate.AddCriteria(row => row.IsDeleted == false);
            predicate.AddCriteria(row => row.State.Id == (int)StateIdForEmployee.CooperationExisting);
            // Reads through QueryViewEmployeeRecords, while the matching count goes through
            // QueryViewEmployees2.
            IQueryable<ViewEmployee> entites = QueryViewEmployeeRecords(predicate);
            // Only Emp_No is projected, and ToList runs the query once here. There is no Distinct,
            // so an employee number that repeats in the view yields a repeated DTO.
            List<int> empNumbers = entites.Select(row => row.Emp_No).ToList();
            List<EmployeeEstehSaveForBulkSave> dtos = new List<EmployeeEstehSaveForBulkSave>();
            // Example: matching employees 101, 102 and 103 with esteSaveValue 5 give three DTOs:
            // (101, 5), (102, 5) and (103, 5).
            foreach (int empNumber in empNumbers)
            {
                EmployeeEstehSaveForBulkSave dto = new EmployeeEstehSaveForBulkSave();
                dto.EmpNo = empNumber;
                dto.EsteSaveMainArray = esteSaveValue;
                dtos.Add(dto);
            }
            // If no row matches, an empty DTO list is passed on and its result is returned.
            return BulkUpdateViaBulkInsert(dtos);
        }
        #endregion

        #region GetCountForIsUniqueProductivity

        /// <summary>
        /// Applies the same two filters and query method as GetCountForPeldavia.
        /// </summary>
        public int GetCountForIsUniqueProductivity(ServicePredicateBuilder<ViewEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            predicate.AddCriteria(row => row.IsDeleted == false);
            predicate.AddCriteria(row => row.State.Id == (int)StateIdForEmployee.CooperationExisting);
            return QueryViewEmployees2(predicate).Count();
        }

        #endregion

        #region GetCountForJobran

        /// <summary>
        /// Adds FloatingType TypedOne on top of the usual two filters, matching the three criteria
        /// BulkSaveForJobran applies.
        /// </summary>
        public int GetCountForJobran(ServicePredicateBuilder<ViewEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            predicate.AddCriteria(row => row.IsDeleted == false);
            // This criterion is built through predicate.Criteria.And from a property selector, an
            // operator and a value, not from a lambda. The enum value is cast to short before the
            // comparison.
            predicate.AddCriteria(predicate.Criteria.And(row => row.FloatingType, OperatorEnum.Equal, (short)FloatingTypeEnum.TypedOne));
            predicate.AddCriteria(row => row.State.Id == (int)StateIdForEmployee.CooperationExisting);
            return QueryViewEmployees2(predicate).Count();
        }

        #endregion

        #region BulkSaveForJobran

        public bool BulkSaveForJobran(ServicePredicateBuilder<ViewEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            predicate.AddCriteria(row => row.State.Id == (int)StateIdForEmployee.CooperationExisting);
            predicate.AddCriteria(row => row.IsDeleted == false);
            // The FloatingType filter is added before the key check, the same as in
            // GetCountForJobran, so the count and the save select the same rows.
            predicate.AddCriteria(predicate.Criteria.And(row => row.FloatingType, OperatorEnum.Equal, (short)FloatingTypeEnum.TypedOne));
            ValidateKeysAgainstProperties<EmployeeJobran>(fieldAndValueForUpdate);
            return BulkSave(predicate, fieldAndValueForUpdate, true, true, true, true);
        }

        #endregion

        #region GetCountForFloatingInformation

        /// <summary>
        /// Adds the same three filters as BulkSaveForFloatingInformation, so for the same caller
        /// criteria the count covers the rows that save targets.
        /// </summary>
        public int GetCountForFloatingInformation(ServicePredicateBuilder<ViewEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            predicate.AddCriteria(row => row.IsDeleted == false);
            predicate.AddCriteria(predicate.Criteria.And(row => row.FloatingType, OperatorEnum.Equal, (short)FloatingTypeEnum.TypedOne));
            predicate.AddCriteria(row => row.State.Id == (int)StateIdForEmployee.CooperationExisting);
            return QueryViewEmployees2(predicate).Count();
        }

        #endregion

        #region BulkSaveForFloatingInformation

        public bool BulkSaveForFloatingInformation(ServicePredicateBuilder<ViewEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            predicate.AddCriteria(row => row.State.Id == (int)StateIdForEmployee.CooperationExisting);
            predicate.AddCriteria(row => row.IsDeleted == false);
            predicate.AddCriteria(predicate.Criteria.And(row => row.FloatingType, OperatorEnum.Equal, (short)FloatingTypeEnum.TypedOne));
            // Keys are checked against EmployeeFloatingInformation, while the FloatingType filter
            // applies to ViewEmployee rows.
            ValidateKeysAgainstProperties<EmployeeFloatingInformation>(fieldAndValueForUpdate);
            return BulkSave(predicate, fieldAndValueForUpdate, true, true, true, true);
        }

        #endregion

        #region GetCountForFloatingType

        /// <summary>
        /// No FloatingType criterion is added here, only the usual two filters. The count therefore
        /// includes every non-deleted CooperationExisting row that the caller's criteria select.
        /// </summary>
        public int GetCountForFloatingType(ServicePredicateBuilder<ViewEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            predicate.AddCriteria(row => row.IsDeleted == false);
            predicate.AddCriteria(row => row.State.Id == (int)StateIdForEmployee.CooperationExisting);
            return QueryViewEmployees2(predicate).Count();
        }

        #endregion
    }
}
