using System;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.ServiceLayerShared;
using Xunit;

namespace Dalnoro.Tests.FrameworkBusinessBase
{
    public class ReadOnlyViewBusinessObjectTests
    {
        [Fact]
        public void EmployeeViewRefusesEveryWriteWithDoNotSave()
        {
            // Creating a context loads Entity Framework's configuration, which it keeps for the
            // process, so the test config goes first.
            TestAppConfig.Use();
            // The connection string only lets the context be built. Each write is expected to fail
            // validation.
            var businessObject = new EmployeeCurrentStateBusinessObject(
                new DalnoroEntities("Data Source=localhost;Initial Catalog=Dalnoro;Integrated Security=True"));
            var employee = new ViewEmployee();

            foreach (Action write in new Action[]
                     {
                         () => businessObject.Add(employee),
                         () => businessObject.Update(employee),
                         () => businessObject.Delete(employee)
                     })
            {
                var refusal = Assert.Throws<InputParameterValidationException>(write);
                // Each of Add, Update and Delete must report exactly one error, DoNotSave.
                Assert.Equal(new[] { OperationResultStatus.DoNotSave }, refusal.OperationResult.GetErrors());
            }
        }
    }
}
