using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.ServiceModel;
using System.Text;
using Autofac;
using Autofac.Integration.WebApi;
using AutoMapper;
using Dalnoro.ExternalServices.Assets;
using Dalnoro.ExternalServices.Assets.Definitions;
using Dalnoro.ExternalServices.Assets.Filters;
using Dalnoro.ExternalServices.Controllers;
using Dalnoro.ExternalServices.Models;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using Xunit;

namespace Dalnoro.ExternalServices.Tests
{
    /// <summary>
    /// The collect endpoints, registered as Global.asax.cs registers them, against the back end,
    /// or (Post) with the resource service at an address where nothing listens.
    /// </summary>
    [Collection("ActiveServices")]
    public class CollectControllerTests
    {
        private static HttpResponseMessage Post(string action, string json)
        {
            var client = BackEnd.Client(builder =>
            {
                // A mapper with no maps.
                builder.Register(c => new MapperConfiguration(cfg => { }).CreateMapper()).As<IMapper>().SingleInstance();
                // Nothing listens on port 1, so any call through this client fails with a
                // communication error.
                builder.Register(c => new ResourceInformationServiceClient(new BasicHttpBinding(), new EndpointAddress("http://127.0.0.1:1/ResourceInformationService")));
                builder.RegisterApiControllers(typeof(CollectController).Assembly);
            });
            var request = new HttpRequestMessage(HttpMethod.Post, "api/Collect/" + action) { Content = new StringContent(json, Encoding.UTF8, "application/json") };
            request.Headers.Add(PasswordAuthorizeAttribute.HeaderName, "secret");
            return client.SendAsync(request).Result;
        }

        [Fact]
        public void EmptyBatchAnswersWithoutTheServiceAndAnUnreachableServiceComesBackAsAnError()
        {
            SettingAndConfigurationProvider.ActiveServices = ServiceTypeEnumeration.CollectService;

            // It answers OK with an empty list even though the service cannot be reached. This
            // shows an empty batch never calls the service.
            var empty = Post("SaveAttendance", "[]");
            Assert.Equal(HttpStatusCode.OK, empty.StatusCode);
            Assert.Equal("{\"NotSuccessRecords\":[]}", empty.Content.ReadAsStringAsync().Result);

            // The failed call comes back as 400 with an ErrorCode in the body rather than as an
            // exception.
            var removal = Post("RemoveAttendance", "[{\"EmployeeNumber\":12,\"Date\":14030101,\"Time\":800}]");
            Assert.Equal(HttpStatusCode.BadRequest, removal.StatusCode);
            Assert.Contains("ErrorCode", removal.Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void PostedRecordsReachTheServiceAndOnlyTheRefusedComeBack()
        {
            SettingAndConfigurationProvider.ActiveServices = ServiceTypeEnumeration.CollectService;
            var backEnd = BackEnd.Start();
            // Only employee 12 is known, so 99 is the record the service refuses.
            backEnd.Employees.Add(new DtoEmployee { Emp_No = 12 });

            var response = BackEnd.Send(HttpMethod.Post, "api/Collect/SaveAttendance", new[] { new { EmployeeNumber = 12, Date = 14030101, Time = 800 }, new { EmployeeNumber = 99, Date = 14030101, Time = 805 } });

            // Both records reach the service in posted order, including the one it refuses.
            Assert.Equal(new[] { "collect 12 14030101 800", "collect 99 14030101 805" }, backEnd.Log);
            var refused = BackEnd.Read<SaveDataFileModel>(response).NotSuccessRecords;
            Assert.Equal(new[] { 99 }, refused.ConvertAll(r => r.EmployeeNumber));
        }

        [Fact]
        public void RemovalSendsEmployeeDateAndTimeAndReturnsTheRemovedRecords()
        {
            SettingAndConfigurationProvider.ActiveServices = ServiceTypeEnumeration.CollectService;
            var backEnd = BackEnd.Start();
            // 2024-03-20 is 14030101 in the packed Persian form. Only the 8:00 record carries a
            // Status, and that Status plays no part in matching.
            backEnd.DataFiles.Add(new System.DateTime(2024, 3, 20, 8, 0, 0), new DtoDataFile { Emp_No = 12, Date = 14030101, Time = 800, Status = 3 });
            backEnd.DataFiles.Add(new System.DateTime(2024, 3, 20, 9, 0, 0), new DtoDataFile { Emp_No = 12, Date = 14030101, Time = 900 });

            var removed = BackEnd.Read<List<DataFileModel>>(BackEnd.Send(HttpMethod.Post, "api/Collect/RemoveAttendance", new[] { new { EmployeeNumber = 12, Date = 14030101, Time = 800 } }));

            Assert.Equal(new object[] { 12, 800, (short)3 }, new object[] { removed[0].EmployeeNumber, removed[0].Time, removed[0].Status });
            // Only the 9:00 record is left held.
            Assert.Equal(new[] { 900 }, System.Linq.Enumerable.Select(backEnd.DataFiles.Values, d => d.Time));
        }
    }
}
