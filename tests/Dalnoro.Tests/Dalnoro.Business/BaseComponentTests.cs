using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Data;
using Dalnoro.ServiceShared;
using ServiceShared;
using Xunit;

namespace Dalnoro.Tests.Dalnoro007
{
    public class BaseComponentTests
    {
        [Fact]
        public void EachContextAccessorPutsItsOwnCommandTimeoutOnTheOneSharedContext()
        {
            // The test configuration is where CommandTimeoutForLongOperation reads 300.
            TestAppConfig.Use();
            using (var context = new DalnoroEntities())
            using (var component = new BaseComponent(context, new SharedParameters()))
            {
                Assert.Equal(300, DalnoroSettingAndConfigurationManager.CommandTimeoutForLongOperation);
                // Each accessor writes its own timeout onto the one shared context when read, so
                // each value is checked straight after its read. The last read, through
                // DatabaseEntities, leaves the normal timeout in place.
                Assert.Equal(DalnoroSettingAndConfigurationManager.CommandTimeoutForLongOperation,
                    component.DatabaseEntitiesForLongOperation.Database.CommandTimeout);
                Assert.Equal(DalnoroSettingAndConfigurationManager.CommandTimeoutForVeryLongOperation,
                    component.DatabaseEntitiesForVeryLongOperation.Database.CommandTimeout);
                // The normal accessor puts the normal timeout back on the same context.
                Assert.Same(context, component.DatabaseEntities);
                Assert.Equal(DalnoroSettingAndConfigurationManager.CommandTimeout, context.Database.CommandTimeout);
            }
        }
    }
}
