/*
 * Runs WorkFlowService operations with empty lists, each of which must return false. Two tests
 * call a service object directly inside the operation context that InCall sets up, so the code
 * runs as if inside a WCF call with no host or network. The third opens a real host on a loopback
 * port and calls it through the generated client, with the signed-in user's headers attached. Each
 * path calls TestAppConfig.Use first, so configuration comes from this assembly's own config.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Dalnoro.Service;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;
using Dalnoro.Tests;
using Xunit;

namespace Dalnoro.ServiceInstaller.Tests
{
    /// <summary>
    /// WorkFlowService's operations inside a WCF call, each with an input that its workflow
    /// component refuses before any query, so no database is needed.
    /// </summary>
    public class WorkFlowServiceTests
    {
        /// <summary>
        /// Creates a channel only so OperationContext has one to wrap, and nothing is sent over it.
        /// The operation runs on a new WorkFlowService instance while the scope makes that context
        /// OperationContext.Current, and the previous context comes back when the scope is
        /// disposed.
        /// </summary>
        private static T InCall<T>(Func<WorkFlowService, T> operation)
        {
            TestAppConfig.Use();
            var factory = new ChannelFactory<IWorkFlowService>(new BasicHttpBinding(), new EndpointAddress("http://localhost/Dalnoro/WorkFlowService/"));
            var channel = (IContextChannel)factory.CreateChannel();
            using (new OperationContextScope(new OperationContext(channel)))
                return operation(new WorkFlowService());
        }

        [Fact]
        public void EmployeeRoleEmployeesWithNoPairsAreNotSaved()
        {
            Assert.False(InCall(s => s.InsertEmpRoleEmployee(new List<DtoGeneralKeyPairValue>())));
        }

        [Fact]
        public void NotAccessCardsWithNoPairsAreNotSaved()
        {
            Assert.False(InCall(s => s.InsertEmployeeNotAccessCard(new List<DtoGeneralKeyPairValue>())));
        }

        // Through the service's host and the client the web programs call it with (003).
        [Fact]
        public void ManagerLimitsWithNoLimitsAreNotSaved()
        {
            TestAppConfig.Use();
            // Port 28611 differs from the 28612 that ResourceInformationServiceTests opens, so the
            // two hosts never compete for one listener.
            var address = new EndpointAddress("http://127.0.0.1:28611/Dalnoro/WorkFlowService/");
            var host = new DalnoroServiceHost(typeof(WorkFlowService));
            host.AddServiceEndpoint(typeof(IWorkFlowService), new BasicHttpBinding(), address.Uri);
            host.Open();
            try
            {
                using (var client = new Dalnoro.ServiceProxy.WorkFlowServiceReference.WorkFlowServiceClient(new BasicHttpBinding(), address))
                {
                    // The signed-in user's headers, as the web programs' endpoint behaviour adds them.
                    client.Endpoint.EndpointBehaviors.Add(new Dalnoro.SharedConcepts.WcfCustomization.IncludeClientData(new Dalnoro.SharedConcepts.WcfCustomization.ServiceGlobalParameter
                    {
                        UserSerial = Guid.NewGuid(), Username = "admin", ClientIp = "127.0.0.1", ApplicationType = Dalnoro.SharedConcepts.DalnoroDefinitions.ApplicationEnum.WebWorkflow
                    }));
                    Assert.False(client.InsertLimitManager(new List<DtoWorkflowLimitManager>()));
                }
            }
            finally
            {
                // Closing in finally frees the port even when the assertion fails.
                host.Close();
            }
        }
    }
}
