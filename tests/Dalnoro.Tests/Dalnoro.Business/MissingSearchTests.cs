using System;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Self.EntityComponent;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using ServiceShared.ServiceLayerShared;
using Xunit;

namespace Dalnoro.Tests.Dalnoro007
{
    public class MissingSearchTests
    {
        // Each component refuses a search it is not given before it reads the database.
        [Fact]
        public void SearchesWithoutABuilderAreRefusedBeforeTheDatabase()
        {
            TestAppConfig.Use();
            using (var context = new DalnoroEntities())
            using (var selfContext = new SelfEntities())
            using (var samples = new SampleComponent(context, new SharedParameters()))
            using (var subtitles = new ReportSubtitleComponent(context, new SharedParameters()))
            using (var sections = new SelfSectionComponent(selfContext, null, new SharedParameters()))
            {
                // The sample list reaches the search and is refused there as unknown data; the
                // count refuses the missing argument first.
                Assert.Equal(new[] { OperationResultStatus.DataUnknown },
                    Assert.Throws<InputParameterValidationException>(() => samples.SearchSample(null)).OperationResult.GetErrors());
                Assert.Equal("predicate", Assert.Throws<ArgumentNullException>(() => samples.SearchSampleCount(null)).ParamName);

                Assert.Equal(new[] { OperationResultStatus.InvalidRequestParameters },
                    Assert.Throws<InputParameterValidationException>(() => subtitles.SearchReportSubtitleCount(null)).OperationResult.GetErrors());

                Assert.Throws<ArgumentException>(() => sections.SearchInSectionCount(null));
            }
        }
    }
}
