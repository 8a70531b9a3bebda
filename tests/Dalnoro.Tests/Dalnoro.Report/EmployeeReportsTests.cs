using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.Text;
using Dalnoro.Report;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.Dto;
using Stimulsoft.Report;
using Xunit;

namespace Dalnoro.Tests.DalnoroReport
{
    public class EmployeeReportsTests
    {
        // The operation the statistics reports read, as 022's IResourceInformationService declares it.
        [ServiceContract(Namespace = "http://www.contracts.example/IResourceInformationService", Name = "IResourceInformationService")]
        public interface IStatisticsService
        {
            [OperationContract]
            List<DtoEmployeeStatistics> EmployeeGetStatistics(EmployeeStatisticsFieldEnumeration field, DateTime date);
        }

        /// <summary>
        /// Single mode lets the host take this ready-made instance.
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class StatisticsService : IStatisticsService
        {
            public List<DtoEmployeeStatistics> EmployeeGetStatistics(EmployeeStatisticsFieldEnumeration field, DateTime date)
            {
                // Counts grouped by grade: grade 5 has 4 men and 3 women of type 1, one employee has no grade.
                return new List<DtoEmployeeStatistics>
                {
                    new DtoEmployeeStatistics { GroupingField = 5, Emp_Type = 1, Gender = 1, CountOfPersonel = 4 },
                    new DtoEmployeeStatistics { GroupingField = 5, Emp_Type = 1, Gender = 2, CountOfPersonel = 3 },
                    new DtoEmployeeStatistics { GroupingField = null, Emp_Type = 1, Gender = 1, CountOfPersonel = 1 },
                };
            }
        }

        [Fact]
        public void StatisticsByGradeCountEachGradesMenAndWomenAndTheUngradedApart()
        {
            TestAppConfig.Use();
            var host = new ServiceHost(new StatisticsService());
            host.AddServiceEndpoint(typeof(IStatisticsService), new BasicHttpBinding(), "http://127.0.0.1:28554/Dalnoro/ResourceInformationService/");
            host.Open();
            try
            {
                // These lists supply the titles: type 1 prints as Official and grade 5 as Diploma.
                var report = new EmployeeReports(new DtoUser { BranchCode = 1 }, false).GetStatisticsByGrade(new DateTime(2024, 4, 1),
                    new List<DtoEmpTypeSummaryInformation> { new DtoEmpTypeSummaryInformation { EmpType_No = 1, Title = "Official" } },
                    new List<DtoGradeSummaryInformation> { new DtoGradeSummaryInformation { Grade_No = 5, Title = "Diploma" } }, "Grades", "");

                var stream = new MemoryStream();
                report.ExportDocument(StiExportFormat.Csv, stream);
                var lines = Encoding.UTF8.GetString(stream.ToArray()).Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);

                // Grade 5's line holds both gender counts and their total, 4 + 3 = 7.
                Assert.Contains(lines, l => l.Contains("Diploma") && l.Contains("4") && l.Contains("3") && l.Contains("7"));
                // This is the label printed for the null grade. Its line holds the one ungraded
                // employee and none of grade 5's counts.
                Assert.Contains(lines, l => l.Contains("نامشخص") && l.Contains("1") && !l.Contains("4"));
            }
            finally
            {
                host.Close();
            }
        }
    }
}
