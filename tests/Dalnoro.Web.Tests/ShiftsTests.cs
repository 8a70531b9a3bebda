using System.Web.Mvc;
using Dalnoro.Web.Controllers;
using Dalnoro.Web.Models;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class ShiftsTests
    {
        private static ShiftsController Shifts(string action) => Routed.Controller(() => new ShiftsController(null, null, null, null, null, null, null), action);

        [Fact]
        public void ANewShiftPartComesWithItsSliderOfTenMinuteStepsAndTheTimeBetweenItsEnds()
        {
            // A new part from 08:00 to 17:00.
            var result = Shifts("GetNewShiftPartModel").GetNewShiftPartModel("08:00", "17:00", 0).Result;
            var part = Assert.IsType<ShiftPartModel>(result.Data);

            var steps = part.RangeSliderModel.Values.Split(',');
            // Max is the index of the last value: for example, 55 values give a Max of 54, and the
            // slider starts fully open.
            Assert.Equal(steps.Length - 1, part.RangeSliderModel.Max);
            Assert.Equal(part.RangeSliderModel.Max, part.RangeSliderModel.To);
            Assert.True(steps.Length > 1);
            for (var i = 1; i < steps.Length; i++)
                Assert.Equal(10, (System.TimeSpan.Parse(steps[i]) - System.TimeSpan.Parse(steps[i - 1])).TotalMinutes);
            Assert.Equal("double", part.RangeSliderModel.TypeValue);

            var length = System.TimeSpan.Parse(part.EndTimeFormatted) - System.TimeSpan.Parse(part.StartTimeFormatted);
            // Hours are padded to three digits, so a nine-hour length shows as "009:00".
            Assert.Equal(string.Format("{0:000}:{1:00}", (int)length.TotalHours, length.Minutes), part.ShiftPartTime);
        }
    }
}
