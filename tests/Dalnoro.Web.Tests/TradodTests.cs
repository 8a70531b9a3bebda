using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Web;
using System.Web.Mvc;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets.ClientsServices;
using MD.PersianDateTime;
using Dalnoro.Web.Controllers;
using Dalnoro.Web.Models;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class TradodTests
    {
        /// <summary>
        /// With every service null, any check must come before a service is used.
        /// </summary>
        private static TradodController Tradod(string action) => Routed.Controller(() => new TradodController(null, null, null, null, null, null, null, null, null, null, null, null, null, null), action);

        [Fact]
        public void AnEmptyOrOverLargeBatchOfChangedPermissionsIsRefusedBeforeItIsSaved()
        {
            // 1000 entries is over the limit, and "" and " " count as empty.
            var thousand = "[" + string.Join(",", Enumerable.Repeat("{}", 1000)) + "]";
            foreach (var batch in new[] { "", " ", thousand })
            {
                var task = Tradod("ModifyHourlyPermissionAsync").ModifyHourlyPermissionAsync(new ModifyHourlyPermissionModel { ChangedPermissionsInJsonFormat = batch });
                // Refused by throwing: a batch let through would reach the save, whose faults come back as JSON.
                var error = Assert.Throws<AggregateException>(() => task.Result).InnerException;
                // IsType is exact: a plain Exception passes, but any subclass of it would fail.
                Assert.IsType<Exception>(error);
            }
        }

        // The operation an employee is looked up through, as 022's IResourceInformationService declares it.
        [ServiceContract(Namespace = "http://www.contracts.example/IResourceInformationService", Name = "IResourceInformationService")]
        public interface IEmployeeListService
        {
            [OperationContract]
            List<DtoEmployee> EmployeeGetList(ServicePredicateBuilder<DtoEmployee> predicate);
        }

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class EmployeeListService : IEmployeeListService
        {
            public List<DtoEmployee> EmployeeGetList(ServicePredicateBuilder<DtoEmployee> predicate) =>
                new List<DtoEmployee> { new DtoEmployee { Emp_No = 7, FamilyName = "Rahimi", Email = "" } };
        }

        [Fact]
        public void ATroubleshootingNoticeIsNotMailedToAnEmployeeWithNoEmailAddress()
        {
            Dalnoro.Tests.TestAppConfig.Use();
            // StaticAssets reads its appSettings once; outside a request they are this assembly's.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StaticAssets).TypeHandle);
            Routed.Hosting<IEmployeeListService>(new EmployeeListService(), "http://127.0.0.1:28594/Dalnoro/ResourceInformationService/", address =>
            {
                using (var client = new ResourceInformationServiceClient(new BasicHttpBinding(), address))
                {
                    var employees = new EmployeeService(null, client, null);
                    var controller = Routed.Controller(() => new TradodController(employees, null, null, null, null, null, null, null, null, null, null, null, null, null), "SendDailyTroubleshootingNoticeEmailAsync");
                    // The session key uses the current Persian year and month, and the call passes
                    // now.Year, so the notice finds these settings.
                    var now = PersianDateTime.Now;
                    // The month's parameter file names a mail server.
                    HttpContext.Current.Session[string.Format("ParamFile_{0}_{1}", now.Year, now.Month)] =
                        new DtoParamFile { SmtpAddress = "smtp.example", SmtpEmail = "notice@example", SmtpPort = 25, SmtpEmailPassword = "secret" };

                    // The stub returns employee 7 with Email "", whatever the predicate.
                    var answer = controller.SendDailyTroubleshootingNoticeEmailAsync(7, 2, now.Year, false, "").Result.Data;

                    // The answer's type isn't named here, so its properties are read by
                    // reflection.
                    Assert.False((bool)answer.GetType().GetProperty("Successful").GetValue(answer));
                    Assert.Equal("Rahimi", answer.GetType().GetProperty("FamilyName").GetValue(answer));
                    // The message is compared word for word, so changing its text breaks this
                    // test.
                    Assert.Equal("ایمیل کاربر ثبت نشده است.", answer.GetType().GetProperty("Message").GetValue(answer));
                }
            });
        }
    }
}
