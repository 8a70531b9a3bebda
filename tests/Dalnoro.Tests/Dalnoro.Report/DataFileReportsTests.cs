using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.Text;
using Dalnoro.Common.Predicate;
using Dalnoro.Report;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.Dto;
using Stimulsoft.Report;
using Xunit;

namespace Dalnoro.Tests.DalnoroReport
{
    public class DataFileReportsTests
    {
        // The three operations the change report reads, as 022's IResourceInformationService declares them.
        [ServiceContract(Namespace = "http://www.contracts.example/IResourceInformationService", Name = "IResourceInformationService")]
        public interface IDataFileChangeService
        {
            /// <summary>
            /// The client calls these operations by name. Together with the contract's namespace
            /// and name, the name forms the SOAP action, so none may be renamed.
            /// </summary>
            [OperationContract]
            List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithSummaryPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate);

            [OperationContract]
            List<DtoLogDataFile> DataFileGetChanges(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate, ReportLogDataFileTypeEnumeration changeType);

            [OperationContract]
            List<DtoBranchCard> BranchCardGetCertificationCards(List<int> branchCodes, PermitTypeEnumeration? permitType, bool? isActive);
        }

        /// <summary>
        /// Single mode is required because the host is given a ready-made instance. ServiceHost
        /// refuses that instance under the other modes.
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class DataFileChangeService : IDataFileChangeService
        {
            public List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithSummaryPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate)
            {
                return new List<DtoEmployeeSummaryInformation> { new DtoEmployeeSummaryInformation { Emp_No = 7, Name = "Sara", Family = "Karimi" } };
            }

            public List<DtoLogDataFile> DataFileGetChanges(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate, ReportLogDataFileTypeEnumeration changeType)
            {
                // Both rows concern the same 08:00 punch. Only the first comes from WebWorkflow
                // and changes status 1 to 2. The admin row, from another application, must be left
                // out.
                return new List<DtoLogDataFile>
                {
                    new DtoLogDataFile { Id = 1, Emp_No = 7, Username = "clerk", ApplicationId = (int)ApplicationEnum.WebWorkflow, EditDate = 14030110, IoDate = 14030109, OldTime = 800, NewTime = 800, OldStatus = 1, NewStatus = 2 },
                    new DtoLogDataFile { Id = 2, Emp_No = 7, Username = "admin", ApplicationId = (int)ApplicationEnum.WebDalnoro, EditDate = 14030110, IoDate = 14030109, OldTime = 900, NewTime = 930, OldStatus = 1, NewStatus = 1 },
                };
            }

            public List<DtoBranchCard> BranchCardGetCertificationCards(List<int> branchCodes, PermitTypeEnumeration? permitType, bool? isActive)
            {
                // Statuses are looked up among these cards, so 1 prints as Regular and 2 as
                // Mission.
                return new List<DtoBranchCard> { new DtoBranchCard { Card_No = 1, Sub_Title = "Regular" }, new DtoBranchCard { Card_No = 2, Sub_Title = "Mission" } };
            }
        }

        [Fact]
        public void ChangesMadeInTheChosenApplicationShowTheOldAndNewStatusOfThePunch()
        {
            TestAppConfig.Use();
            var host = new ServiceHost(new DataFileChangeService());
            // Under the test config, the report's client reaches the service at this address.
            host.AddServiceEndpoint(typeof(IDataFileChangeService), new BasicHttpBinding(), "http://127.0.0.1:28554/Dalnoro/ResourceInformationService/");
            host.Open();
            try
            {
                var report = new DataFileReports(new DtoUser { BranchCode = 1 }, false)
                    .GetChanges(new ServicePredicateBuilder<DtoEmployeeSummaryInformation>(), new DateTime(2024, 3, 20), new DateTime(2024, 4, 19),
                        ReportLogDataFileTypeEnumeration.ChangeStatus, ApplicationEnum.WebWorkflow, "Changes", "");

                var stream = new MemoryStream();
                report.ExportDocument(StiExportFormat.Csv, stream);
                var text = Encoding.UTF8.GetString(stream.ToArray());

                // The old and new status of the one punch each appear with its time.
                Assert.Contains("08:00 Regular", text);
                Assert.Contains("08:00 Mission", text);
                // This is the label the report prints for the ChangeStatus type.
                Assert.Contains("اصلاح وضعیت", text);
                Assert.DoesNotContain("admin", text);
            }
            finally
            {
                // Closing in finally frees the port for the next test that hosts on it, even when
                // the report throws.
                host.Close();
            }
        }
    }
}
