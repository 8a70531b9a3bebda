using System;
using System.Collections.Generic;
using Dalnoro.Business.Workflow.EntityComponents;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.WorkflowDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using ServiceShared.ServiceLayerShared;
using Xunit;

namespace Dalnoro.Tests.Dalnoro007
{
    public class WorkflowComponentTests
    {
        [Fact]
        public void InsertLimitManagerWithNoLimitsDeletesNothingAndReportsFalse()
        {
            TestAppConfig.Use();
            // Constructing the context opens no connection, so these calls can run without a
            // server.
            using (var context = new DalnoroEntities())
            using (var component = new WorkflowLimitManagerComponent(context, new SharedParameters()))
            {
                // Both return before the section's old limits are deleted, so no database is needed.
                Assert.False(component.InsertLimitManager(null));
                // An empty list is treated like null.
                Assert.False(component.InsertLimitManager(new List<DtoWorkflowLimitManager>()));
            }
        }

        [Fact]
        public void CardsOfTheCurrentUsersBranchNeedTheUsersCachedProfile()
        {
            TestAppConfig.Use();
            using (var context = new DalnoroEntities())
            {
                // No current user: it stops before any card is read.
                using (var component = new WorkflowCardComponent(context, new SharedParameters()))
                {
                    // A bare SharedParameters carries no current user, and the failure comes back
                    // as UnExpectedError with no more specific status.
                    var error = Assert.Throws<InputParameterValidationException>(() => component.GetActiveCards());
                    Assert.Equal(new[] { OperationResultStatus.UnExpectedError }, error.OperationResult.GetErrors());
                }
            }
        }
    }
}
