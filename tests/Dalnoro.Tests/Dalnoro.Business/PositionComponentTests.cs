using System.Linq;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using ServiceShared.ServiceLayerShared;
using Xunit;

namespace Dalnoro.Tests.Dalnoro007
{
    public class PositionComponentTests
    {
        [Fact]
        public void AddPositionRejectsAMissingOrInvalidPositionBeforeTheDatabase()
        {
            TestAppConfig.Use();
            using (var context = new DalnoroEntities())
            using (var component = new PositionComponent(context, new SharedParameters()))
            {
                // A null position is rejected with ArgumentNullError alone, before the database is
                // touched.
                var missing = Assert.Throws<InputParameterValidationException>(() => component.AddPosition(null));
                Assert.Equal(new[] { OperationResultStatus.ArgumentNullError }, missing.OperationResult.GetErrors());

                // A blank title and a number under 200 are reported together, in one exception.
                var invalid = Assert.Throws<InputParameterValidationException>(
                    () => component.AddPosition(new Position { Pos_No = 150, Title = " " }));
                var errors = invalid.OperationResult.GetErrors().ToList();
                Assert.Contains(OperationResultStatus.EntityTitleIsNullError, errors);
                Assert.Contains(OperationResultStatus.PositionNumberInvalidError, errors);
            }
        }
    }
}
