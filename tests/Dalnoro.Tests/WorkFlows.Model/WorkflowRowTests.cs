using System;
using WorkFlows.Model;
using Xunit;

namespace Dalnoro.Tests.WorkFlowsModel
{
    public class WorkflowRowTests
    {
        [Fact]
        public void TurnoverCountsShowTheReviewCountOnlyWhenThereIsOne()
        {
            var row = new TurnoverEmgrRow(1, "m", 12, 5, 0, 3, 0, 0, 0, 17);
            // The review count 3 is bracketed after the 12. Accept has no such count and shows
            // just 5.
            Assert.Equal("12(3)", row.InKartabl);
            Assert.Equal("5", row.Accept);
        }

        [Fact]
        public void DataFileRowShowsItsShiftDateInShamsi()
        {
            var row = new DataFileRow { MiladyDate = new DateTime(2021, 3, 21) };
            // 21 March 2021 is 1 Farvardin 1400, the first day of the Shamsi year.
            Assert.Equal("1400/01/01", row.ShamsiDate);
        }

        [Fact]
        public void TurnoverManagerRowNamesTheMonthAndYear()
        {
            var row = new TurnoverManagerRow(1, "e", 1400, 1, 0, 2, "");
            // Month 1 is named Farvardin, and the year follows "سال" with no space.
            Assert.Equal("فروردین سال1400", row.MonthName);
        }
    }
}
