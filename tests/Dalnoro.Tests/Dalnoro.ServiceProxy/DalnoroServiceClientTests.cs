using System;
using System.Configuration;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using Dalnoro.ServiceProxy.DalnoroServiceReference;
using Dalnoro.SharedConcepts.Dto;
using Xunit;

namespace Dalnoro.Tests.ServiceProxy
{
    public class DalnoroServiceClientTests
    {
        // The service side of the one operation used here, under the contract's own name and namespace.
        [ServiceContract(Namespace = "http://www.welralor.example/IDalnoroService", Name = "IDalnoroService")]
        public interface IShiftDayService
        {
            [OperationContract]
            DtoWorkDataShiftDayRelatedInfo ShiftGetDayRelatedInfo(int shiftNumber, DateTime dateTime);
        }

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class ShiftDayService : IShiftDayService
        {
            /// <summary>
            /// Holds the date the call arrived with, so the test can check that it crossed the wire
            /// unchanged.
            /// </summary>
            public DateTime AskedDate;

            public DtoWorkDataShiftDayRelatedInfo ShiftGetDayRelatedInfo(int shiftNumber, DateTime dateTime)
            {
                AskedDate = dateTime;
                // Times in the day are minutes: 7*60+30 = 450 formats as 07:30, and 960 as 16:00.
                return new DtoWorkDataShiftDayRelatedInfo { Shift_No = (short)shiftNumber, Title = "Morning", Start_TimeInDay = 7 * 60 + 30, End_TimeInDay = 16 * 60 };
            }
        }

        // The runner keeps its own config, so the endpoint is read from the test assembly's config.
        private static DalnoroServiceClient ClientFromConfig(string endpointName)
        {
            // Opens the .config file that sits beside the test assembly, not the runner's.
            var config = ConfigurationManager.OpenExeConfiguration(typeof(DalnoroServiceClientTests).Assembly.Location);
            var serviceModel = ServiceModelSectionGroup.GetSectionGroup(config);
            // Single throws if the named endpoint is missing or listed twice.
            var endpoint = serviceModel.Client.Endpoints.Cast<ChannelEndpointElement>().Single(e => e.Name == endpointName);
            var binding = new BasicHttpBinding();
            // The named binding settings are copied onto a fresh binding, so the client gets the
            // limits the config sets.
            serviceModel.Bindings.BasicHttpBinding.Bindings[endpoint.BindingConfiguration].ApplyConfiguration(binding);
            return new DalnoroServiceClient(binding, new EndpointAddress(endpoint.Address));
        }

        [Fact]
        public void ClientFromConfigEndpointGetsTheShiftOfADayFromTheService()
        {
            var service = new ShiftDayService();
            using (var client = ClientFromConfig("DalnoroService"))
            {
                var host = new ServiceHost(service);
                // The host listens on the client's configured address, so the test hard-codes no
                // port.
                host.AddServiceEndpoint(typeof(IShiftDayService), new BasicHttpBinding(), client.Endpoint.Address.Uri);
                host.Open();
                try
                {
                    var day = new DateTime(2024, 3, 20);
                    // The task form, which the web programs call, reaches the same operation.
                    var call = client.ShiftGetDayRelatedInfoAsync(12, day);
                    // The bounded wait stops a hung call from blocking the run. Once the wait
                    // succeeds, Result returns without blocking.
                    Assert.True(call.Wait(TimeSpan.FromSeconds(30)));
                    var shift = call.Result;

                    Assert.Equal(day, service.AskedDate);
                    Assert.Equal(12, shift.Shift_No);
                    Assert.Equal("Morning", shift.Title);
                    Assert.Equal("07:30", shift.StartTimeFormatted);
                    Assert.Equal("16:00", shift.EndTimeFormatted);
                }
                finally
                {
                    host.Close();
                }
            }
        }
    }
}
