using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using Dalnoro.ExternalServices.Assets;
using Dalnoro.ExternalServices.Assets.Definitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.Dto;
using ServiceShared.WebApi;
using Xunit;

namespace Dalnoro.ExternalServices.Tests
{
    /// <summary>
    /// Every test in this collection sets the static ActiveServices, so xUnit runs them one after
    /// another rather than in parallel.
    /// </summary>
    [Collection("ActiveServices")]
    public class PayrollControllerTests
    {
        [Fact]
        public void MonthWorkOfTheBranchThatThePasswordStandsForComesBackAsRowsOrAsTheServicesRefusal()
        {
            SettingAndConfigurationProvider.ActiveServices = ServiceTypeEnumeration.Payroll;
            var backEnd = BackEnd.Start();
            backEnd.Employees.Add(new DtoEmployee { Emp_No = 12 });
            backEnd.Employees.Add(new DtoEmployee { Emp_No = 14 });
            backEnd.Branches.Add(new DtoBranch { BranchCode = 7 });

            var rows = BackEnd.Read<List<Dictionary<string, long>>>(BackEnd.Send(HttpMethod.Post, "api/Payroll/GetEmpMonthKar", new { PersianYear = 1403, PersianMonth = 7 }));

            Assert.Equal(new[] { 12L, 14L }, rows.ConvertAll(r => r["Emp_No"]));
            // Month is year times 100 plus month, 1403 * 100 + 7 = 140307, and Branch is the code
            // of the only branch held.
            Assert.Equal(new[] { 140307L, 7L }, new[] { rows[0]["Month"], rows[0]["Branch"] });

            // With no branch left the service refuses, and the refusal comes back as a 400
            // carrying a single BranchDataNotFound error.
            backEnd.Branches.Clear();
            var refused = BackEnd.Send(HttpMethod.Post, "api/Payroll/GetEmpMonthKar", new { PersianYear = 1403, PersianMonth = 7 });
            Assert.Equal(HttpStatusCode.BadRequest, refused.StatusCode);
            Assert.Equal((int)OperationResultStatus.BranchDataNotFound, BackEnd.Read<List<ErrorDesciption>>(refused).Single().ErrorCode);
        }
    }
}
