using System.Collections.Generic;
using Dalnoro.Business.Workflow.EntityComponents;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.WorkflowDto;
using ServiceShared;
using Xunit;

namespace Dalnoro.Tests.Dalnoro007
{
    public class WorkflowComponentTests
    {
        [Fact]
        public void InsertLimitManagerWithNoLimitsDeletesNothingAndReportsFalse()
        {
            TestAppConfig.Use();
            using (var context = new DalnoroEntities())
            using (var component = new WorkflowLimitManagerComponent(context, new SharedParameters()))
            {
                // Both return before the section's old limits are deleted, so no database is needed.
                Assert.False(component.InsertLimitManager(null));
                Assert.False(component.InsertLimitManager(new List<DtoWorkflowLimitManager>()));
            }
        }
    }
}
