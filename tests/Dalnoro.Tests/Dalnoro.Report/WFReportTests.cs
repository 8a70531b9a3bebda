using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using Dalnoro.Report;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.WorkflowDto;
using Stimulsoft.Report;
using Xunit;

namespace Dalnoro.Tests.DalnoroReport
{
    /// <summary>
    /// Both service contracts are hosted in-process, so the report runs against real endpoints
    /// without a server.
    /// </summary>
    public class WFReportTests
    {
        // The operations the overtime-by-reason report reads, as 022's services declare them.
        [ServiceContract(Namespace = "http://www.contracts.example/IResourceInformationService", Name = "IResourceInformationService")]
        public interface IParamFileService
        {
            [OperationContract]
            DtoParamFile ParamFileForYearAndMonthWithNearestReplace(List<int> branchCodes, int persianYear, int persianMonth);
        }

        [ServiceContract(Name = "IWorkFlowService")]
        public interface IOverTimeService
        {
            [OperationContract]
            List<DtoOverTimeRequestByEzReason> GetOverTimeRequestByEzReason(DateTime startDate, DateTime endDate, List<int> requestStatuses, List<int> ezReasonIds, DateTime periodStartDate);
        }

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class Services : IParamFileService, IOverTimeService
        {
            public DtoParamFile ParamFileForYearAndMonthWithNearestReplace(List<int> branchCodes, int persianYear, int persianMonth)
            {
                // An expiry type no case names leaves the workflow period start at now.
                return new DtoParamFile { WF_DayExpireType = 9 };
            }

            public List<DtoOverTimeRequestByEzReason> GetOverTimeRequestByEzReason(DateTime startDate, DateTime endDate, List<int> requestStatuses, List<int> ezReasonIds, DateTime periodStartDate)
            {
                // Sales asked 4 overtimes for reason code 12; the requests keep the reason code, as the SQL matches it.
                var rows = new List<DtoOverTimeRequestByEzReason> { new DtoOverTimeRequestByEzReason { Sec_No = 1, SectionTitle = "Sales", EzReasonId = 12, Count = 4, Duration = 90 } };
                // A null or empty id list keeps every row. Otherwise a row passes only if its
                // reason code is listed, and a missing code counts as 0.
                return rows.Where(r => ezReasonIds == null || ezReasonIds.Count == 0 || ezReasonIds.Contains(r.EzReasonId ?? 0)).ToList();
            }
        }

        [Fact]
        public void TheOvertimeByReasonReportFiltersOnTheChosenReasonsCodes()
        {
            TestAppConfig.Use();
            var services = new Services();
            // One singleton instance serves both hosts. Each listens on the address the report
            // calls for that service, so another port leaves the report with nothing to read.
            var resource = new ServiceHost(services);
            resource.AddServiceEndpoint(typeof(IParamFileService), new BasicHttpBinding(), "http://127.0.0.1:28554/Dalnoro/ResourceInformationService/");
            var workFlow = new ServiceHost(services);
            workFlow.AddServiceEndpoint(typeof(IOverTimeService), new BasicHttpBinding(), "http://127.0.0.1:28553/Dalnoro/WorkFlowService/");
            resource.Open();
            workFlow.Open();
            try
            {
                // The chosen reason has Id 3 but ReasonCode 12, so the Sales row comes back only
                // if the report sends the code and not the id.
                var report = new WFReport(new DtoUser { BranchCode = 1 }, false).GetOverTimeByEzReasonReport(new DateTime(2024, 3, 20), new DateTime(2024, 4, 19), null,
                    new List<DtoEzReason> { new DtoEzReason { Id = 3, ReasonCode = 12, Title = "Rush" } }, "Overtime by reason", "");

                var stream = new MemoryStream();
                // Exporting to CSV renders the report, so its rows can be searched as plain lines.
                report.ExportDocument(StiExportFormat.Csv, stream);

                Assert.Contains(Encoding.UTF8.GetString(stream.ToArray()).Split('\n'), l => l.Contains("Sales") && l.Contains("4"));
            }
            finally
            {
                // Closed in finally to free the ports even when an assert fails. 28553 is also
                // used by the workflow client test.
                workFlow.Close();
                resource.Close();
            }
        }
    }
}
