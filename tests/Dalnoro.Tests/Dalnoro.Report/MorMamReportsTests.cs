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
    public class MorMamReportsTests
    {
        // The operations the leave-and-mission report reads, as 022's IResourceInformationService declares them.
        [ServiceContract(Namespace = "http://www.contracts.example/IResourceInformationService", Name = "IResourceInformationService")]
        public interface IMorMamService
        {
            [OperationContract]
            List<DtoPersonelInMorMam> MorMamGetPersonelInMorMam(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate, List<CardNumberEnumeration> cards);

            [OperationContract]
            List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithSummaryPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate);
        }

        /// <summary>
        /// Single mode lets the host take this ready-made instance.
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class MorMamService : IMorMamService
        {
            public List<DtoPersonelInMorMam> MorMamGetPersonelInMorMam(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate, List<CardNumberEnumeration> cards)
            {
                // Sara took a leave (card 2) and a mission (card 5); only the leave was asked for.
                return new List<DtoPersonelInMorMam>
                {
                    new DtoPersonelInMorMam { Emp_No = 7, Date = 14030105, Type = 2 },
                    new DtoPersonelInMorMam { Emp_No = 7, Date = 14030106, Type = 5 },
                };
            }

            public List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithSummaryPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate)
            {
                return new List<DtoEmployeeSummaryInformation> { new DtoEmployeeSummaryInformation { Emp_No = 7, Name = "Sara", Family = "Karimi" } };
            }
        }

        [Fact]
        public void EmployeesOnTheChosenCardsAreListedUnderTheCardsTitle()
        {
            TestAppConfig.Use();
            var host = new ServiceHost(new MorMamService());
            host.AddServiceEndpoint(typeof(IMorMamService), new BasicHttpBinding(), "http://127.0.0.1:28554/Dalnoro/ResourceInformationService/");
            host.Open();
            try
            {
                // Only card 2 is chosen, and its Title is what the report prints beside the
                // employee.
                var report = new MorMamReports(new DtoUser { BranchCode = 1 }, false)
                    .GetPersonelInMorMam(new ServicePredicateBuilder<DtoEmployeeSummaryInformation>(), new List<DtoBranchCard> { new DtoBranchCard { Card_No = 2, Title = "Leave" } },
                        new DateTime(2024, 3, 20), new DateTime(2024, 4, 19), "In leave", "");

                var stream = new MemoryStream();
                report.ExportDocument(StiExportFormat.Csv, stream);
                // Splitting on \n alone leaves any \r at the line end, which does not affect
                // Contains.
                var lines = Encoding.UTF8.GetString(stream.ToArray()).Split('\n');

                // There must be exactly one Sara line. The card 5 row must be dropped, not listed
                // under another title.
                Assert.Single(lines, l => l.Contains("Sara"));
                // The leave row appears under the card's Title.
                Assert.Contains(lines, l => l.Contains("Sara") && l.Contains("Leave"));
            }
            finally
            {
                host.Close();
            }
        }

        [Fact]
        public void TheRemainKardexShowsTheHoursAndMinutesLeftAfterWholeDays()
        {
            // 1000 minutes with a 480-minute day: 2 days and 40 minutes; -610 minutes: -1 day and 2:10.
            Assert.Equal("00:40", new Dalnoro.Report.DtoReports.DtoRemainKardex { RemainCardexValue = 1000, EstehDayTime = 480 }.RemainHourly);
            Assert.Equal("02:10-", new Dalnoro.Report.DtoReports.DtoRemainKardex { RemainCardexValue = -610, EstehDayTime = 480 }.RemainHourly);
        }
    }
}
