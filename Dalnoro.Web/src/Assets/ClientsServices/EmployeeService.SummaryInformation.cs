/*
 * Client-side wrappers that fetch employee summary lists from resourceInformationClient, each
 * forwarding its predicate (and any extra arguments) to the matching client call. Every method
 * catches any exception, hands it to BaseService.TranslateFault, and, if that call returns, gives
 * the caller a new empty list instead of propagating the failure. Callers therefore cannot tell a
 * failed call from a query that matched nothing by the returned list alone. Only
 * EmpShiftCopyFilterGetListSummaryInformationAsync builds its own predicate; the others pass the
 * caller's predicate through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.ServiceProxy;
using Dalnoro.Common;
using System.Linq.Expressions;
using Dalnoro.Common.Predicate;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class EmployeeService : BaseService
    {
        public async Task<List<DtoEmployeeSummaryInformation>> EmployeeGetListSummaryInformationAsync(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            try
            {
                List<DtoEmployeeSummaryInformation> classes = await resourceInformationClient.EmployeeGetListSummaryInformationAsync(predicate);
                return classes;
            }
            catch (Exception exception)
            {
                // A fault does not reach the caller as an exception unless TranslateFault throws;
                // otherwise execution continues to the empty-list return below.
                BaseService.TranslateFault(exception);
                return new List<DtoEmployeeSummaryInformation>();
            }
        }

        /// <summary>
        /// pageSize is forwarded unchanged together with a fixed false third argument, so callers
        /// of this wrapper cannot choose that argument.
        /// </summary>
        public async Task<List<DtoSpecialEmployeeSummeryInformation>> SpecialEmployeeGetListSummaryInformationAsync(
            ServicePredicateBuilder<DtoEmployee> predicate, int pageSize)
        {
            try
            {
                List<DtoSpecialEmployeeSummeryInformation> classes =
                    await resourceInformationClient.SpecialEmployeeGetListSummaryInformationAsync(predicate, pageSize, false);
                return classes;
            }
            catch (Exception exception)
            {
                BaseService.TranslateFault(exception);
                return new List<DtoSpecialEmployeeSummeryInformation>();
            }
        }

        public async Task<List<DtoEmployeeSummaryInformation>> EmpShiftCopyFilterGetListSummaryInformationAsync(DtoEmpShiftCopyFilter copyFilter,
            int? ID_EMP_New)
        {
            try
            {
                // Starts from Criteria.True() so an optional condition can be appended with And;
                // with no ID_EMP_New the predicate carries no further condition.
                ServicePredicateBuilder<DtoEmployee> predicate = new ServicePredicateBuilder<DtoEmployee>() { Criteria = Criteria<DtoEmployee>.True() };
                if (ID_EMP_New.HasValue)
                {
                    // The expression selects Emp_No, so the exclusion below compares employee
                    // numbers, e.g. ID_EMP_New = 42 adds "Emp_No != 42".
                    Expression<Func<DtoEmployee, int>> expression = x => x.Emp_No;
                    predicate.Criteria.And(expression, OperatorEnum.NotEqual, ID_EMP_New);
                }

                List<DtoEmployeeSummaryInformation> classes =
                    await resourceInformationClient.EmpShiftCopyForAnotherAsync(predicate, copyFilter);
                return classes;
            }
            catch (Exception exception)
            {
                BaseService.TranslateFault(exception);
                return new List<DtoEmployeeSummaryInformation>();
            }
        }


        public async Task<List<DtoEmployeeSummaryInformation>> EmployeeGetListSummaryInformationWithNoFilterAsync(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            try
            {
                List<DtoEmployeeSummaryInformation> classes = await resourceInformationClient.EmployeeGetListSummaryInformationWithNoFilterAsync(predicate);
                return classes;
            }
            catch (Exception exception)
            {
                BaseService.TranslateFault(exception);
                return new List<DtoEmployeeSummaryInformation>();
            }
        }

        /// <summary>
        /// The predicate is built over DtoEmployeeSummaryInformation rather than DtoEmployee, so
        /// its criteria refer to summary fields.
        /// </summary>
        public async Task<List<DtoEmployeeSummaryInformation>> EmployeeGetListSummaryInformationWithSummaryPredicateAsync(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate)
        {
            try
            {
                List<DtoEmployeeSummaryInformation> classes = await resourceInformationClient.EmployeeGetListSummaryInformationWithSummaryPredicateAsync(predicate);
                return classes;
            }
            catch (Exception exception)
            {
                BaseService.TranslateFault(exception);
                return new List<DtoEmployeeSummaryInformation>();
            }
        }


        /// <summary>
        /// Same as the summary-predicate variant above but calls the client's WithNoFilter
        /// endpoint; the same empty-list fallback applies on failure.
        /// </summary>
        public async Task<List<DtoEmployeeSummaryInformation>> EmployeeGetListSummaryInformationWithSummaryPredicateWithNoFilterAsync(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate)
        {
            try
            {
                List<DtoEmployeeSummaryInformation> classes = await resourceInformationClient.EmployeeGetListSummaryInformationWithSummaryPredicateWithNoFilterAsync(predicate);
                return classes;
            }
            catch (Exception exception)
            {
                BaseService.TranslateFault(exception);
                return new List<DtoEmployeeSummaryInformation>();
            }
        }


    }
}
