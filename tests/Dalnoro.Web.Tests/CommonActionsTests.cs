using System.Web.Mvc;
using Dalnoro.Web.Controllers;
using MD.PersianDateTime;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class CommonActionsTests
    {
        // The date actions read no service, so the controller is built with none.
        private static CommonActionsController CommonActions(string action) => Routed.Controller(() => new CommonActionsController(null, null, null, null, null, null, null), action);

        [Fact]
        public void TheDayCountAndTheEndDateCountTheFirstDayAndFollowThePersianMonths()
        {
            // Farvardin has 31 days: from its first to Ordibehesht's first is 32 days, both ends counted,
            // whether the dates come unpadded with slashes or as yyyyMMdd.
            Assert.Equal(32, CommonActions("GetDateDifference").GetDateDifference("1402/1/1", "14020201").Data);
            Assert.Equal(1, CommonActions("GetDateDifference").GetDateDifference("1402/12/29", "1402/12/29").Data);

            var end = Assert.IsType<PersianDateTime>(CommonActions("GetEndDateFromDays").GetEndDateFromDays("14020130", 5).Data);
            Assert.Equal(new[] { 1402, 2, 3 }, new[] { end.Year, end.Month, end.Day });
        }

        [Fact]
        public void ADateThatCannotBeReadIsAnsweredWithAnErrorNotACount()
        {
            Assert.IsType<ModelError>(CommonActions("GetDateDifference").GetDateDifference("1402/1", "1402/01/05").Data);
            Assert.IsType<ModelError>(CommonActions("GetEndDateFromDays").GetEndDateFromDays("tomorrow", 3).Data);
        }
    }
}
