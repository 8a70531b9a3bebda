using System.Collections.Generic;
using System.Linq;
using Dalnoro.Data;
using Dalnoro.Data.CustomValidation;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Xunit;

namespace Dalnoro.Tests.DalnoroData
{
    public class EntityValidationTests
    {
        [Fact]
        public void MetadataRulesRejectOutOfRangeValuesWithTheirStatus()
        {
            // A shift's start time is an hhmm time between 00:01 and 24:00.
            var only = new List<string> { nameof(Shift.Start_Time) };
            // 830 reads as 08:30, inside the range, so no error is reported.
            Assert.Empty(CustomValidatorChecker.CheckValidity(new Shift { Start_Time = 830 }, only));

            // 2500 would be 25:00, past the 24:00 limit, so exactly one error is returned.
            var errors = CustomValidatorChecker.CheckValidity(new Shift { Start_Time = 2500 }, only);
            var error = Assert.Single(errors);
            Assert.Equal(nameof(Shift.Start_Time), error.PropertyName);
            Assert.Equal(OperationResultStatus.Shift_property_Start_T_is_out_of_range, error.Status);
            // The message is the shared range text, not text specific to the property.
            Assert.Equal(Dalnoro.SharedConcepts.DalnoroSharedResource.PropertyRangeIsNotValid, error.ErrorMessage);
            Assert.False(string.IsNullOrEmpty(error.ErrorMessage));

            // A month outside 1..12 fails on the part-time row.
            var month = CustomValidatorChecker.CheckValidity(new PartTime { Month = 13 }, new List<string> { nameof(PartTime.Month) });
            Assert.Equal(OperationResultStatus.PartTimeMonth_IsNotValid, month.Single().Status);
        }
    }
}
