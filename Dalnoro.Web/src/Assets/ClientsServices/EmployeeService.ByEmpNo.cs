using System.Linq;
using System.Threading.Tasks;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class EmployeeService
    {
        /// <summary>
        /// GetEmployeeByEmpNo awaited: the summary of the employee with this number (null when none
        /// matches); the client has no lookup by number, so it filters the summary list on Emp_No.
        /// Service faults reach the caller, as in the synchronous form.
        /// </summary>
        public async Task<DtoEmployeeSummaryInformation> GetEmployeeByEmpNoAsync(int empNo)
        {
            var servicePredicateBuilder = new ServicePredicateBuilder<DtoEmployee>()
            {
                Criteria = Criteria<DtoEmployee>.True().And(q => q.Emp_No, OperatorEnum.Equal, empNo)
            };
            var result = await resourceInformationClient.EmployeeGetListSummaryInformationAsync(servicePredicateBuilder);
            return result.FirstOrDefault();
        }
    }
}
