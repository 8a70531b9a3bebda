using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.Text;
using Dalnoro.Common.Predicate;
using Dalnoro.Report;
using Dalnoro.SharedConcepts.Dto;
using Stimulsoft.Report;
using Xunit;

namespace Dalnoro.Tests.DalnoroReport
{
    public class EmpGrpReportsTests
    {
        // The three operations the group-move report reads, as 022's IResourceInformationService declares them.
        [ServiceContract(Namespace = "http://www.contracts.example/IResourceInformationService", Name = "IResourceInformationService")]
        public interface IGroupMoveService
        {
            [OperationContract]
            List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithSummaryPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate);

            [OperationContract]
            List<DtoEmpGrp> EmpGrpsGetList(ServicePredicateBuilder<DtoEmpGrp> predicate);

            [OperationContract]
            List<DtoGroup> GroupGetList(ServicePredicateBuilder<DtoGroup> predicate);
        }

        /// <summary>
        /// Single mode lets the host take this ready-made instance.
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class GroupMoveService : IGroupMoveService
        {
            public List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithSummaryPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate)
            {
                return new List<DtoEmployeeSummaryInformation> { new DtoEmployeeSummaryInformation { Emp_No = 7, Name = "Sara", Family = "Karimi", SectionTitle = "Finance" } };
            }

            public List<DtoEmpGrp> EmpGrpsGetList(ServicePredicateBuilder<DtoEmpGrp> predicate)
            {
                // Moves come newest first. The report has to order them by date to find each
                // move's previous group.
                return new List<DtoEmpGrp>
                {
                    new DtoEmpGrp { Emp_No = 7, Date = 14030110, NewGrp_No = 4 },
                    new DtoEmpGrp { Emp_No = 7, Date = 14030105, NewGrp_No = 3 },
                };
            }

            public List<DtoGroup> GroupGetList(ServicePredicateBuilder<DtoGroup> predicate)
            {
                return new List<DtoGroup> { new DtoGroup { Grp_No = 3, Title = "Morning" }, new DtoGroup { Grp_No = 4, Title = "Night" } };
            }
        }

        [Fact]
        public void DetailedGroupMovesShowEachMoveFromThePreviousGroup()
        {
            TestAppConfig.Use();
            var host = new ServiceHost(new GroupMoveService());
            host.AddServiceEndpoint(typeof(IGroupMoveService), new BasicHttpBinding(), "http://127.0.0.1:28554/Dalnoro/ResourceInformationService/");
            host.Open();
            try
            {
                var report = new EmpGrpReports(new DtoUser { BranchCode = 1 }, false)
                    .GetInInterval(new ServicePredicateBuilder<DtoEmployeeSummaryInformation>(), new DateTime(2024, 3, 20), new DateTime(2024, 4, 19), "Moves", "", isDetailed: true);

                var stream = new MemoryStream();
                report.ExportDocument(StiExportFormat.Csv, stream);
                // Splitting on both \r and \n and dropping empties copes with CRLF line ends.
                var lines = Encoding.UTF8.GetString(stream.ToArray()).Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);

                // The earlier move has no previous group, so only its new group, Morning, appears.
                Assert.Contains(lines, l => l.Contains("1403/01/05") && l.Contains("Morning") && !l.Contains("Night"));
                // The later move shows both groups: from Morning to Night.
                Assert.Contains(lines, l => l.Contains("1403/01/10") && l.Contains("Morning") && l.Contains("Night"));
            }
            finally
            {
                host.Close();
            }
        }
    }
}
