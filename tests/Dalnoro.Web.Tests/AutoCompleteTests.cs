using Xunit;

namespace Dalnoro.Web.Tests
{
    public class AutoCompleteTests
    {
        [Fact]
        public void AutoCompleteItemsGiveTheirIdsSortedAndNamesWithoutIds()
        {
            // Quotes are stripped, the repeated Box(3) counts once, and ids sort numerically, so
            // 12 and 3 give "3,12".
            Assert.Equal("3,12", StringHelpers.GetIdsStringFromAutoCompletedString("\"Roller Blind(12)\",\"Box(3)\",\"Box(3)\""));
            Assert.Equal(new[] { "Roller Blind", "Box" }, StringHelpers.GetNamesFromAutoCompletedString("Roller Blind(12),Box(3)"));
            // Blank input gives an empty string.
            Assert.Equal(string.Empty, StringHelpers.GetIdsStringFromAutoCompletedString("  "));
        }
    }
}
