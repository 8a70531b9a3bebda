using SelleZo.Data.Classes;
using Xunit;

namespace Dalnoro.Tests.SelleZoData
{
    public class NewDataFileTests
    {
        [Fact]
        public void APunchReadsAsItsPersianDateAtItsHhmmTime()
        {
            var punch = new NewDataFile { Date = 14020315, Time = 1430 };
            var at = punch.DataFilePersiaDateTime;
            Assert.Equal(new[] { 1402, 3, 15, 14, 30 }, new[] { at.Year, at.Month, at.Day, at.Hour, at.Minute });
        }
    }
}
