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

        [Fact]
        public void ManagerLimitsWithNoLimitsAreNotSaved()
        {
            Assert.False(InCall(s => s.InsertLimitManager(new List<DtoWorkflowLimitManager>())));
        }
    }
}
