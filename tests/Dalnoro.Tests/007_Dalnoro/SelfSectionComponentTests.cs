using System;
using Dalnoro.Business.Self.EntityComponent;
using Dalnoro.Data;
using ServiceShared;
using Xunit;

namespace Dalnoro.Tests.Dalnoro007
{
    public class SelfSectionComponentTests
    {
        [Fact]
        public void SectionCountRefusesACallWithNoFilterBeforeItReadsTheDatabase()
        {
            TestAppConfig.Use();
            using (var selfContext = new SelfEntities())
            using (var component = new SelfSectionComponent(selfContext, null, new SharedParameters()))
            {
                Assert.Throws<ArgumentException>(() => component.SearchInSectionCount(null));
            }
        }
    }
}
