/*
 * Provides employee file operations and single-employee lookups for the web client. The file
 * methods call resourceInformationClient directly. The by-id lookups build an Emp_No equality
 * predicate, reuse EmployeeGetListAsync or EmployeeGetListSummaryInformationAsync, and keep only
 * the first match. Caught exceptions go to TranslateFault.
 */
using Dalnoro.SharedConcepts.Dto;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dalnoro.Common.Predicate;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class EmployeeService:BaseService
    {
        public async Task<DtoEmployeeFileInfo> EmployeeFileGetEmployeeFileAsync(string employeeFileKey)
        {
            try
            {
                var fileInfo = await  resourceInformationClient.EmployeeFileGetEmployeeFileAsync(employeeFileKey);
                return fileInfo;
            }
            catch (Exception exception)
            {
                // Null reaches the caller only if TranslateFault returns instead of throwing.
                TranslateFault(exception);
                return null;
            }
        }

        public async Task EmployeeFileSendFileByEmailAsync(string employeeNo, string email, string message)
        {
            try
            {
                await resourceInformationClient.EmployeeFileSendFileByEmailAsync(employeeNo, email, message);
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
            }
        }

         public async Task EmployeeDeleteFileAsync(string employeeNo)
        {
            try
            {
                await resourceInformationClient.EmployeeDeleteFileAsync(employeeNo);
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
            }
        }

        #region EmployeeNID
        public async Task<DtoEmployee> EmployeeGetEmployeeByIdAsync(int criteriaValue)
        {
            var predicate = new ServicePredicateBuilder<DtoEmployee>();
            // Criteria.True() is the neutral start for the And chain, so the filter is just Emp_No
            // equal to criteriaValue; for example, 42 keeps only the employee numbered 42.
            predicate.Criteria = Criteria<DtoEmployee>.True().And(q => q.Emp_No, OperatorEnum.Equal, criteriaValue);
            // Section and Group are requested so the returned DtoEmployee carries them; the
            // summary lookup below asks for neither.
            predicate.IncludedNavigationPropertiesExpression = new List<System.Linq.Expressions.Expression<Func<DtoEmployee, object>>>{
               q=> q.Section,q=>q.Group
            };
            // Unlike its siblings, this method has no try/catch, so faults from the list call
            // reach the caller unchanged.
            var employees = await EmployeeGetListAsync(predicate);
            // Yields null when nothing matches.
            var retVal = employees.FirstOrDefault();
            return retVal;
        }

        public async Task<DtoEmployeeSummaryInformation> EmployeeGetEmployeeSummaryInformationByIdAsync(int criteriaValue)
        {
            try
            {
                var predicate = new ServicePredicateBuilder<DtoEmployee>();
                predicate.Criteria = Criteria<DtoEmployee>.True().And(q => q.Emp_No, OperatorEnum.Equal, criteriaValue);
                var summaries = await EmployeeGetListSummaryInformationAsync(predicate);
                var retVal = summaries.FirstOrDefault();
                return retVal;
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
                return null;
            }
        }
        #endregion
    }
}
