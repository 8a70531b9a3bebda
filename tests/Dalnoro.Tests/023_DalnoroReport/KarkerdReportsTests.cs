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
    public class KarkerdReportsTests
    {
        // The operations the in-overtime report reads, as 022's services declare them.
        [ServiceContract(Namespace = "http://www.contracts.example/IResourceInformationService", Name = "IResourceInformationService")]
        public interface IEmployeeService
        {
            [OperationContract]
            List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithSummaryPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate);
        }

        [ServiceContract(Namespace = "http://www.contracts.example/IKarkardService", Name = "IKarkardService")]
        public interface IInEzafeService
        {
            [OperationContract]
            List<DtoCalculationEmployeeInEzafe> KarkerdGetEmployeeInEzafe(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime date, int time);
        }

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class Services : IEmployeeService, IInEzafeService
        {
            public List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithSummaryPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate)
            {
                return new List<DtoEmployeeSummaryInformation>
                {
                    new DtoEmployeeSummaryInformation { Emp_No = 7, NameFamily = "Sara Karimi" },
                    new DtoEmployeeSummaryInformation { Emp_No = 8, NameFamily = "Ali Rad" },
                };
            }

            public List<DtoCalculationEmployeeInEzafe> KarkerdGetEmployeeInEzafe(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime date, int time)
            {
                // Only Sara is still in after her shift; her last punch was at 17:30.
                return new List<DtoCalculationEmployeeInEzafe>
                {
                    new DtoCalculationEmployeeInEzafe { Emp_No = 7, Shift_No = 2, ErrorsAndFlags = new DtoCalculationErrorsAndFlags(), EnteranceDataFile = new DtoCalculationDataFile { Time = 1730 } }
                };
            }
        }

        [Fact]
        public void TheInOvertimeReportListsWhoIsStillInWithTheirLastPunch()
        {
            TestAppConfig.Use();
            var services = new Services();
            var resource = new ServiceHost(services);
            resource.AddServiceEndpoint(typeof(IEmployeeService), new BasicHttpBinding(), "http://127.0.0.1:28554/Dalnoro/ResourceInformationService/");
            var karkard = new ServiceHost(services);
            karkard.AddServiceEndpoint(typeof(IInEzafeService), new BasicHttpBinding(), "http://127.0.0.1:28555/Dalnoro/KarkardService/");
            resource.Open();
            karkard.Open();
            try
            {
                var report = new KarkerdReports(new DtoUser { BranchCode = 1 }, false)
                    .GetEmployeeInEzafe(new ServicePredicateBuilder<DtoEmployeeSummaryInformation>(), new DateTime(2024, 4, 1), 1800, "In overtime", "");

                var stream = new MemoryStream();
                report.ExportDocument(StiExportFormat.Csv, stream);
                var text = Encoding.UTF8.GetString(stream.ToArray());

                Assert.Contains(text.Split('\n'), l => l.Contains("Sara") && l.Contains("17:30"));
                Assert.DoesNotContain("Ali", text);
            }
            finally
            {
                karkard.Close();
                resource.Close();
            }
        }
    }
}
