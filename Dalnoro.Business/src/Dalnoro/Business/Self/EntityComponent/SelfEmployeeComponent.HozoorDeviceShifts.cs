/*
 * Serves two views of self-service employee records: minimum presence settings, restricted to
 * records whose IoControl is Active, and device settings, which cover every record that passes the
 * standard filters. Each view has a list, a count and a bulk update, and each first adds the
 * not-deleted, company and personnel service filters to the caller's predicate, so callers supply
 * only their own criteria. The Active condition is written back into the caller's builder through
 * ForCriteria, so a builder reused afterwards still carries it. Two internal helpers hand employee
 * group and shift lookups to a short-lived EmployeeComponent built on the same DbContext and
 * BusinessParameters.
 */
using MD.PersianDateTime;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using Dalnoro.Business.Self.Dto;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Dalnoro.Dto;
namespace Dalnoro.Business.Self.EntityComponent
{
    public partial class SelfEmployeeComponent
    {
        public List<SelfEmployeeMinHozoor> GetListForMinHozoor(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate<SelfEmployee>(predicate);
            SetIsNotDeletedFilter(predicate);
            SetCompanyFilter(predicate);
            SetPersonnelServiceFilter(predicate);
            var criteria = predicate.GetCriteria();
            // The Active condition is ANDed onto the criteria already in the builder, so employees
            // whose IoControl has any other value never appear in this list.
            predicate.ForCriteria(criteria.And(t => t.IoControl == (short)global::Dalnoro.Core.IoControlEnum.Active));
            var lstSelfEmployee = GetQueryableForList(predicate).ToList();

            // An empty query result gives a new empty list, not null, so callers can iterate the
            // result without checking it.
            if (lstSelfEmployee.IsCollectionNullOrEmpty()) return new List<SelfEmployeeMinHozoor>();
            var lstResult = ConvertDataToDto<SelfEmployeeMinHozoor>(lstSelfEmployee);

            foreach (var row in lstResult)
            {
                // Each DTO is matched back to its entity by EmployeeId with a linear search, so
                // 100 rows cost up to 10,000 comparisons; if two entities share an EmployeeId,
                // both rows take the first entity's IoControl.
                var selfEmployee = lstSelfEmployee.FirstOrDefault(t => t.EmployeeId == row.EmployeeId);
                if (selfEmployee != null)
                    row.IoControl = (short)selfEmployee.IoControl;
            }
            return lstResult;
        }
        /// <summary>
        /// Uses the same filters and Active condition as GetListForMinHozoor, in a different order,
        /// so the count matches that list's rows.
        /// </summary>
        public int GetCountForMinHozoor(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate<SelfEmployee>(predicate);
            SetCompanyFilter(predicate);
            SetPersonnelServiceFilter(predicate);
            var criteria = predicate.GetCriteria();
            predicate.ForCriteria(criteria.And(t => t.IoControl == (short)global::Dalnoro.Core.IoControlEnum.Active));
            SetIsNotDeletedFilter(predicate);
            return (GetQueryableForList(predicate).Count());
        }
        public bool BulkSaveForMinHozoor(ServicePredicateBuilder<SelfEmployee> predicate,
            List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            UtilityComponent.ValidatePredicate<SelfEmployee>(predicate);
            SetIsNotDeletedFilter(predicate);
            SetCompanyFilter(predicate);
            SetPersonnelServiceFilter(predicate);
            var criteria = predicate.GetCriteria();
            predicate.ForCriteria(criteria.And(t => t.IoControl == (short)global::Dalnoro.Core.IoControlEnum.Active));
            // Field names are checked against SelfEmployeeMinHozoor before BulkSave runs, so this
            // update is limited to fields that the check accepts for the presence DTO.
            VerifyFieldsForType<SelfEmployeeMinHozoor>(fieldAndValueForUpdate);
            // The update reaches only the Active, non-deleted rows selected by the predicate built
            // above.
            return (this.BulkSave(predicate, fieldAndValueForUpdate, false, false, true));
        }
        /// <summary>
        /// Unlike the presence view, no IoControl condition is added, so inactive employees are
        /// included here and in the device count and update.
        /// </summary>
        public List<SelfEmployeeDevice> GetListForDevice(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate<SelfEmployee>(predicate);
            SetIsNotDeletedFilter(predicate);
            SetCompanyFilter(predicate);
            SetPersonnelServiceFilter(predicate);
            var lstSelfEmployee = GetQueryableForList(predicate).ToList();

            if (lstSelfEmployee.IsCollectionNullOrEmpty()) return new List<SelfEmployeeDevice>();
            var lstResult = ConvertDataToDto<SelfEmployeeDevice>(lstSelfEmployee);

            foreach (var row in lstResult)
            {
                // The five device fields are copied from the matched entity onto the DTO; a row
                // with no matching EmployeeId keeps whatever values the conversion gave it.
                var selfEmployee = lstSelfEmployee.FirstOrDefault(t => t.EmployeeId == row.EmployeeId);
                if (selfEmployee != null)
                {
                    row.SelfComputerNameReg = selfEmployee.SelfComputerNameReg;
                    row.SelfComputerNameFinger = selfEmployee.SelfComputerNameFinger;
                    row.SelfCountCartPwd = selfEmployee.SelfCountCartPwd;
                    row.SelfCountFingerPrint = selfEmployee.SelfCountFingerPrint;
                    row.SelfCountPassWordOnly = selfEmployee.SelfCountPassWordOnly;
                }
            }

            return lstResult;
        }
        public int GetCountForDevice(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate<SelfEmployee>(predicate);
            SetCompanyFilter(predicate);
            SetPersonnelServiceFilter(predicate);
            SetIsNotDeletedFilter(predicate);
            return (GetQueryableForList(predicate).Count());
        }
        public bool BulkSaveForDevice(ServicePredicateBuilder<SelfEmployee> predicate,
            List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            UtilityComponent.ValidatePredicate<SelfEmployee>(predicate);
            SetIsNotDeletedFilter(predicate);
            SetCompanyFilter(predicate);
            SetPersonnelServiceFilter(predicate);
            // The device update checks field names against the SelfEmployeeDevice type.
            VerifyFieldsForType<SelfEmployeeDevice>(fieldAndValueForUpdate);
            return (this.BulkSave(predicate, fieldAndValueForUpdate, false, false, true));
        }

        internal List<EmployeeGroupsInIntervalResult> GetEmployeeGroupsInInterval(List<int> empIds, int AddOrderId,
            int isCartable)
        {
            // The helper component shares this component's DbContext and is disposed in the
            // finally block, including when the lookup throws.
            var ec = new EmployeeComponent(DbContext, BusinessParameters);
            try
            {
                return ec.GetEmployeeGroupsInInterval(empIds, AddOrderId, isCartable);
            }
            finally
            {
                ec?.Dispose();
            }
        }

	    /// <summary>
	    /// Same pattern as GetEmployeeGroupsInInterval, returning standard-format shifts for the
	    /// given employees between fromDate and toDate.
	    /// </summary>
	    internal List<EmpShiftStandardFormat> GetEmpShiftStandardFormats(List<int> empIds, PersianDateTime fromDate,
            PersianDateTime toDate)
	    {
	        var ec = new EmployeeComponent(DbContext, BusinessParameters);
	        try
	        {
	            return ec.GetStandardFormatShifts(empIds, fromDate, toDate);
	        }
	        finally
	        {
	            ec?.Dispose();
	        }
	    }
	}
}
