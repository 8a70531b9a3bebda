/*
 * Delegates two employee-number queries straight to the business object, and builds remain-kardex
 * rows for the employees a predicate selects at a date. Each row is then given its employee's
 * summary, matched by employee code, and an employee component lives only for the duration of that
 * lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using LinqKit;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class MorMamComponent : BaseComponent
    {
        public object SumTimeRequestedInYear(int empNo)
        {
            // The result is typed as object, so callers must cast it themselves.
            return businessObject.SumTimeRequestedInYear(empNo);
        }

        public object SumOtherMorMamInYear(int empNo)
        {
            return businessObject.SumOtherMorMamInYear(empNo);
        }

        private List<RemainKardexExtendedInformation> GetRemainKardexList(ServicePredicateBuilder<EmployeeSummaryInformation> splitedPredicate, DateTime thisDate)
        {
            // A null predicate is rejected before the employee component is created, so nothing
            // needs disposing on this path.
            if (splitedPredicate == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.SearchResultIsNull);
            }
            var employeeComponent = new EmployeeComponent(RequesterSessionInfo, MessageQueue);
            try
            {
                // The same predicate is cast for the summary query, so summaries and kardex rows
                // come from one filter.
                var employeesSummary = employeeComponent.GetEmployeeSummary(splitedPredicate.Cast<ViewEmployee>());

                var result = GetRemainKardex(splitedPredicate, thisDate.NormalizeToNoneWorkTime());
                foreach (var item in result)
                {
                    // With duplicate codes the first summary wins; a missing one throws, so no
                    // partial list is ever returned.
                    var employee = employeesSummary.FirstOrDefault(em => em.EmployeeCode == item.EmployeeCode);
                    item.EmployeeSummaryInformation = employee ?? throw new InputParameterValidationException(OperationResultStatus.SummaryException, string.Format("Summary information was not found for employee {0}.", item.EmployeeCode));
                }

                return result;
            }
            finally
            {
                // Runs in finally, so the component is released even when a lookup throws.
                employeeComponent?.Dispose();
            }
        }
    }
}
