using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Models;
using MD.PersianDateTime;

namespace Dalnoro.Web.Assets.ClientsServices
{
    // Stays out of the build: it asks for ReportLogDataFileTypeEnumeration.DailyReport, a log type of another version whose value the service side does not give.
    public partial class DataFileService
    {
        public async Task<List<LogDataFileModel>> DataFileGetChangesAsync(int empno, int persianYear, int persianMonth)
        {
            try
            {
                var dateTime = PersianDateTime.Now;
                var paramFile = CachedParams.GetParamFile(dateTime.Year, dateTime.Month);
                // Month bounds come from today's parameter file, as in
                // KarkerdDailyTroubleshootingAsync.
                var startEnd = DalnoroDateAndTimeMethods.GetStartAndEndTimeOfMonth(paramFile.Start_Day, persianYear, persianMonth);
                var records = await _resourceInformationServiceClient.DataFileGetChangesAsync(new ServicePredicateBuilder<DtoEmployeeSummaryInformation> { Criteria = Criteria<DtoEmployeeSummaryInformation>.True().And(q => q.Emp_No, OperatorEnum.Equal, empno) }, startEnd[0], startEnd[1], ReportLogDataFileTypeEnumeration.DailyReport);
                // Sorting by IoDate and then EditDate groups the changes by attendance day, in the
                // order they were edited within each day.
                return _mapper.Map<List<DtoLogDataFile>, List<LogDataFileModel>>(records.OrderBy(x => x.IoDate).ThenBy(x => x.EditDate).ToList());
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
            }

            return null;
        }
    }
}
