using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Common;
using Dalnoro.Web.Properties;

namespace Dalnoro.Web.Assets.ClientsServices
{
    // MorMamService's leave-ledger and leave-balance members (014's DtoKardex and DtoRemainKardexInformation).
    public partial class MorMamService
    {
        /// <summary>
        /// This method gets <see cref="DtoKardex"/> of an employee
        /// </summary>
        /// <param name="empno"><see cref="int"/></param>
        /// <param name="startDateTime"></param>
        /// <param name="endDateTime"></param>
        /// <returns><see cref="DtoKardex"/></returns>
        public async Task<DtoKardex> MorMamKardexAsync(int empno, DateTime? startDateTime, DateTime? endDateTime)
        {
            try
            {
                //Build Predicate
                var servicePredicateBuilder = new ServicePredicateBuilder<DtoEmployeeSummaryInformation>();
                // Filters the summary query to one employee number. The date bounds may be null
                // and are passed as they are.
                servicePredicateBuilder.Criteria = Criteria<DtoEmployeeSummaryInformation>.True().And(q => q.Emp_No, OperatorEnum.Equal, empno);
                var result = await _resourceInformationServiceClient.MorMamGetKardexAsync(servicePredicateBuilder,
                    startDateTime, endDateTime);
                // Returns only the first ledger. If the list is empty, the result is null.
                return result.FirstOrDefault();
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return default;
            }
        }

        /// <summary>
        /// This method returns remain kardex and all kardex information for an specidic employee
        /// <param name="empNo">emloyee empoyee number</param>
        /// <param name="persianDateTime">specific date to calculate remain at</param>
        /// </summary>
        public async Task<DtoRemainKardexInformation> MorMamGetRemainKardexAsync(int empNo, PersianDateTime? persianDateTime)
        {
            try
            {
                List<DtoRemainKardexInformation> remainDtoKardexInformation;
                if (persianDateTime != null)
                {
                    // A date turns the call into a balance as of that date. Without one, a
                    // different service call is used, with no date passed.
                    remainDtoKardexInformation = await _resourceInformationServiceClient.MorMamGetRemainKardexAtSpecificDateAsync(new List<int> { empNo }, persianDateTime.Value.ToDateTime());
                }
                else
                {
                    remainDtoKardexInformation = await _resourceInformationServiceClient.MorMamGetRemainKardexAsync(new List<int> { empNo });
                }

                // An empty or null list from the service gives default (null), and so does a list
                // whose first item is null. Only the first entry is used, because the request
                // names a single employee.
                return remainDtoKardexInformation == null || remainDtoKardexInformation.Count <= 0
                    ? default
                    : remainDtoKardexInformation.FirstOrDefault();
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return default;
            }
        }
    }
}
