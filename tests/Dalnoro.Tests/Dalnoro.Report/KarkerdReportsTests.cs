using System;
using System.Collections.Generic;
using System.Data;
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
    public class KarkerdReportsTests
    {
        // The operations the in-overtime report reads, as 022's services declare them.
        [ServiceContract(Namespace = "http://www.contracts.example/IResourceInformationService", Name = "IResourceInformationService")]
        public interface IEmployeeService
        {
            [OperationContract]
            List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithSummaryPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate);

            [OperationContract]
            List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithNoFilter(ServicePredicateBuilder<DtoEmployee> predicate);

            [OperationContract]
            DtoParamFile ParamFileForYearAndMonthWithNearestReplace(List<int> branchCodes, int persianYear, int persianMonth);

            [OperationContract]
            List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithSummaryPredicateWithNoFilter(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate);
        }

        [ServiceContract(Namespace = "http://www.contracts.example/IKarkardService", Name = "IKarkardService")]
        public interface IInEzafeService
        {
            [OperationContract]
            List<DtoCalculationEmployeeInEzafe> KarkerdGetEmployeeInEzafe(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime date, int time);

            [OperationContract]
            List<DtoCalculationEmployeeInShift> KarkerdGetEmployeeInShift(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate, short shift_No);

            [OperationContract]
            DataTable KarkerdGetSummaryStatus(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate, bool isView, List<CardNumberEnumeration> fields, bool doKardexSaveProcess, bool reportIsCutPersonel);

            [OperationContract]
            List<DtoCalculationEmployeeDayAttendance> KarkerdEmployeeWithCertificateWithoutReturn(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate, List<CardNumberEnumeration> cards);

            [OperationContract]
            DataTable KarkerdGetSummaryInfo(List<int> listForFilter, int startYearPersian, int startMonthPersian, int endYearPersian, int endMonthPersian, List<CardNumberEnumeration> fields, bool groupByYearAndMonth, bool groupByMainField, bool groupByYear, KarkerdGroupingFieldEnumeration groupingType, KarkerdFunctionEnumeration functionType);
        }

        /// <summary>
        /// One instance implements both contracts and is hosted twice. A test can therefore read
        /// what either service was asked.
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class Services : IEmployeeService, IInEzafeService
        {
            /// <summary>
            /// Holds the fields the report passed to KarkerdGetSummaryStatus. It stays null until
            /// that call is made.
            /// </summary>
            public List<CardNumberEnumeration> SummaryFields;

            /// <summary>
            /// Both no-filter lookups ignore their predicate and answer with the same two employees
            /// as the filtered one.
            /// </summary>
            public List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithNoFilter(ServicePredicateBuilder<DtoEmployee> predicate)
            {
                return EmployeeGetListSummaryInformationWithSummaryPredicate(null);
            }

            public List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithSummaryPredicateWithNoFilter(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate)
            {
                return EmployeeGetListSummaryInformationWithSummaryPredicate(null);
            }

            public DataTable KarkerdGetSummaryInfo(List<int> listForFilter, int startYearPersian, int startMonthPersian, int endYearPersian, int endMonthPersian, List<CardNumberEnumeration> fields, bool groupByYearAndMonth, bool groupByMainField, bool groupByYear, KarkerdGroupingFieldEnumeration groupingType, KarkerdFunctionEnumeration functionType)
            {
                // Sara's months 12 and 1: 50 and 40 on card 1, nothing on the others.
                var table = new DataTable("summary");
                // The table has ten columns: FieldNumber, Month, then CardNumber1 to CardNumber8.
                // Every row must give ten values in that order.
                table.Columns.Add("FieldNumber", typeof(int));
                table.Columns.Add("Month", typeof(int));
                for (int card = 1; card <= 8; card++) table.Columns.Add("CardNumber" + card, typeof(int));
                // FieldNumber 7 is Sara's Emp_No. Her 50 and 40 sit in CardNumber1.
                table.Rows.Add(7, 12, 50, 0, 0, 0, 0, 0, 0, 0);
                table.Rows.Add(7, 1, 40, 0, 0, 0, 0, 0, 0, 0);
                return table;
            }

            public DtoParamFile ParamFileForYearAndMonthWithNearestReplace(List<int> branchCodes, int persianYear, int persianMonth)
            {
                // Every parameter is left at its default.
                return new DtoParamFile();
            }

            public List<DtoCalculationEmployeeInShift> KarkerdGetEmployeeInShift(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate, short shift_No)
            {
                // In shift 3 Ali was on duty 20 days, present on 18, with 4 holidays.
                return new List<DtoCalculationEmployeeInShift>
                {
                    new DtoCalculationEmployeeInShift { Emp_No = 8, ErrorsAndFlags = new DtoCalculationErrorsAndFlags(), CountMovazaf = 20, CountPresentInMovazaf = 18, CountHoliday = 4 }
                };
            }

            public DataTable KarkerdGetSummaryStatus(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate, bool isView, List<CardNumberEnumeration> fields, bool doKardexSaveProcess, bool reportIsCutPersonel)
            {
                // Recorded so the monthly summary test can check which cards were asked for.
                SummaryFields = fields;
                // Sara's month: 120 minutes on the requested card.
                var table = new DataTable("summary");
                table.Columns.Add("Emp_No", typeof(int));
                // The report has to read Sara's 120 from the CardNumber2 column.
                table.Columns.Add("CardNumber2", typeof(int));
                table.Rows.Add(7, 120);
                return table;
            }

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

            public List<DtoCalculationEmployeeDayAttendance> KarkerdEmployeeWithCertificateWithoutReturn(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate, List<CardNumberEnumeration> cards)
            {
                // Ali left on a certificate at 08:00 and 12:15 and did not come back.
                return new List<DtoCalculationEmployeeDayAttendance>
                {
                    new DtoCalculationEmployeeDayAttendance { Emp_No = 8, Date = 14030113, ErrorsAndFlags = new DtoCalculationErrorsAndFlags(),
                        DataFiles = new[] { new DtoCalculationDataFile { Time = 800 }, new DtoCalculationDataFile { Time = 1215 } } }
                };
            }
        }

        /// <summary>The report's text (CSV) as the two services above answer it.</summary>
        private static string Run(Func<KarkerdReports, StiReport> report, Services services = null)
        {
            TestAppConfig.Use();
            // A caller may pass its own instance so it can inspect it after the run.
            services = services ?? new Services();
            var resource = new ServiceHost(services);
            // There is one host per contract, each on the port the report's client uses under the
            // test config.
            resource.AddServiceEndpoint(typeof(IEmployeeService), new BasicHttpBinding(), "http://127.0.0.1:28554/Dalnoro/ResourceInformationService/");
            var karkard = new ServiceHost(services);
            karkard.AddServiceEndpoint(typeof(IInEzafeService), new BasicHttpBinding(), "http://127.0.0.1:28555/Dalnoro/KarkardService/");
            resource.Open();
            karkard.Open();
            try
            {
                var stream = new MemoryStream();
                report(new KarkerdReports(new DtoUser { BranchCode = 1 }, false)).ExportDocument(StiExportFormat.Csv, stream);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
            finally
            {
                // Hosts are closed in reverse order of opening. Closing in finally frees both
                // ports even when the report throws.
                karkard.Close();
                resource.Close();
            }
        }

        [Fact]
        public void TheInOvertimeReportListsWhoIsStillInWithTheirLastPunch()
        {
            var text = Run(r => r.GetEmployeeInEzafe(new ServicePredicateBuilder<DtoEmployeeSummaryInformation>(), new DateTime(2024, 4, 1), 1800, "In overtime", ""));

            Assert.Contains(text.Split('\n'), l => l.Contains("Sara") && l.Contains("17:30"));
            Assert.DoesNotContain("Ali", text);
        }

        [Fact]
        public void TheNoReturnReportShowsTheDayAndTheLastPunchOfWhoLeftOnACertificate()
        {
            var text = Run(r => r.GetEmployeeWithCertificateWithoutReturn(new ServicePredicateBuilder<DtoEmployeeSummaryInformation>(), new DateTime(2024, 4, 1), new DateTime(2024, 4, 1),
                new List<DtoBranchCard> { new DtoBranchCard { Card_No = 1 } }, "Without return", ""));

            // Only Ali's last punch may be on his line. The earlier 08:00 must not be.
            Assert.Contains(text.Split('\n'), l => l.Contains("Ali") && l.Contains("1403/01/13") && l.Contains("12:15") && !l.Contains("08:00"));
            Assert.DoesNotContain("Sara", text);
        }

        [Fact]
        public void TheMonthlySummaryAsksForTheChosenCardsAndShowsEachInItsColumn()
        {
            var services = new Services();
            var text = Run(r => r.GetSummeryPerMonth(new ServicePredicateBuilder<DtoEmployeeSummaryInformation>(),
                new List<DtoBranchCard> { new DtoBranchCard { Card_No = 2, Title = "Overwork" } },
                new DateTime(2024, 3, 20), new DateTime(2024, 4, 19), false, false, "Summary", "", true, false), services);

            // Card_No 2 must reach the service as OverworkWithoutCertification.
            Assert.Equal(new List<CardNumberEnumeration> { CardNumberEnumeration.OverworkWithoutCertification }, services.SummaryFields);
            Assert.Contains("Overwork", text);
            // Sara's 120 minutes come from CardNumber2.
            Assert.Contains(text.Split('\n'), l => l.Contains("Sara") && l.Contains("120"));
        }

        [Fact]
        public void TheDetailedPerMonthReportCoversARangeThatCrossesTheYear()
        {
            // 1402/11 through 1403/02 crosses the new year. Sara's months 12 and 1 add up to 50 +
            // 40 = 90.
            var text = Run(r => r.GetPerMonth(new ServicePredicateBuilder<DtoEmployeeSummaryInformation>(), 1402, 11, 1403, 2, 0, true, 0, "Per month", ""));

            Assert.Contains(text.Split('\n'), l => l.Contains("Sara") && l.Contains("50") && l.Contains("40") && l.Contains("90"));
        }

        [Fact]
        public void TheShiftReportCountsEachEmployeesDutyPresentAndHolidayDays()
        {
            var text = Run(r => r.GetEmployeeInShift(new ServicePredicateBuilder<DtoEmployeeSummaryInformation>(), new DateTime(2024, 3, 20), new DateTime(2024, 4, 19), 3, "In shift", ""));

            // Ali has 20 duty days, 18 present and 4 holidays. Sara has no shift row, so she is
            // left out.
            Assert.Contains(text.Split('\n'), l => l.Contains("Ali") && l.Contains("20") && l.Contains("18") && l.Contains("4"));
            Assert.DoesNotContain("Sara", text);
        }
    }
}
