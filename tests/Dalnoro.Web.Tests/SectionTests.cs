using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Controllers;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class SectionTests
    {
        // The operation the section's employee list reads, as 022's IResourceInformationService declares it.
        [ServiceContract(Namespace = "http://www.contracts.example/IResourceInformationService", Name = "IResourceInformationService")]
        public interface ISummaryListService
        {
            [OperationContract]
            List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithSummaryPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate);
        }

        // Holds employees of two sections and answers with those the criteria keep, in the order asked.
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class SummaryListService : ISummaryListService
        {
            private static readonly List<DtoEmployeeSummaryInformation> Employees = new List<DtoEmployeeSummaryInformation>
            {
                new DtoEmployeeSummaryInformation { Emp_No = 30, Sec_No = 4, FamilyName = "Karimi" },
                new DtoEmployeeSummaryInformation { Emp_No = 12, Sec_No = 4, FamilyName = "Rahimi" },
                new DtoEmployeeSummaryInformation { Emp_No = 20, Sec_No = 9, FamilyName = "Amini" },
            };

            public string SortedBy;

            public List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithSummaryPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate)
            {
                // Exactly one sort item is expected; Single() throws on none or more.
                SortedBy = predicate.SortCondition.Items.Single().PropertySelector;
                // The criteria are applied as a LINQ expression, so the controller's filter must
                // be one that LINQ can translate. The order always comes from here, so SortedBy is
                // what shows the controller asked for Emp_No.
                return Employees.AsQueryable().Where(predicate.Criteria.ToExpression()).OrderBy(e => e.Emp_No).ToList();
            }
        }

        [Fact]
        public void ASectionsEmployeeListHoldsOnlyItsEmployeesByNumber()
        {
            var service = new SummaryListService();
            Routed.Hosting<ISummaryListService>(service, "http://127.0.0.1:28586/Dalnoro/ResourceInformationService/", address =>
            {
                using (var client = new ResourceInformationServiceClient(new BasicHttpBinding(), address))
                {
                    // The list reads only the employee service, so no other is given.
                    var controller = Routed.OutsideRequest(() => new SectionController(null, null, new EmployeeService(null, client, null), null, null, null), "GetSectionEmployees");

                    // Section 4 holds employees 30 and 12; employee 20, in section 9, must be left
                    // out.
                    var employees = (List<DtoEmployeeSummaryInformation>)controller.GetSectionEmployees(4).Result.Data;

                    Assert.Equal(new[] { 12, 30 }, employees.Select(e => e.Emp_No));
                    Assert.Equal("Emp_No", service.SortedBy);
                }
            });
        }
    }
}
