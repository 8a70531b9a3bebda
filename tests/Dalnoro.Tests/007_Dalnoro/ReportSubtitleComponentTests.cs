using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using ServiceShared.ServiceLayerShared;
using Xunit;

namespace Dalnoro.Tests.Dalnoro007
{
    public class ReportSubtitleComponentTests
    {
        [Fact]
        public void CountingSubtitlesRefusesAMissingSearchBeforeTheDatabase()
        {
            TestAppConfig.Use();
            using (var context = new DalnoroEntities())
            using (var component = new ReportSubtitleComponent(context, new SharedParameters()))
            {
                var refused = Assert.Throws<InputParameterValidationException>(() => component.SearchReportSubtitleCount(null));
                Assert.Equal(new[] { OperationResultStatus.InvalidRequestParameters }, refused.OperationResult.GetErrors());
            }
        }
    }
}
