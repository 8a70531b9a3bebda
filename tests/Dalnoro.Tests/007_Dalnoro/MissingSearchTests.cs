using System;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using ServiceShared.ServiceLayerShared;
using Xunit;

namespace Dalnoro.Tests.Dalnoro007
{
    public class SampleComponentTests
    {
        [Fact]
        public void SearchingSamplesRefusesAMissingSearchBeforeTheDatabase()
        {
            TestAppConfig.Use();
            using (var context = new DalnoroEntities())
            using (var component = new SampleComponent(context, new SharedParameters()))
            {
                // The list reaches the search and is refused there as unknown data; the count
                // refuses the missing argument first.
                var listed = Assert.Throws<InputParameterValidationException>(() => component.SearchSample(null));
                Assert.Equal(new[] { OperationResultStatus.DataUnknown }, listed.OperationResult.GetErrors());

                var counted = Assert.Throws<ArgumentNullException>(() => component.SearchSampleCount(null));
                Assert.Equal("predicate", counted.ParamName);
            }
        }
    }
}
