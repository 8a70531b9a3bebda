using Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto;
using Xunit;

namespace Dalnoro.Tests.ServiceShared
{
    public class CustomRoutineBaseTests
    {
        [Fact]
        public void RoutineRoundersTakeAPackedPunchToTheNearestStepAcrossTheHour()
        {
            var routine = new CustomRoutineBase();
            // Punches are packed as hours*1000+minutes. 37 minutes rounds down to 30 and 38 rounds
            // up to 45. Minutes that round to 60 carry into the next hour, giving 9000.
            Assert.Equal(8030, routine.Round15(8037));
            Assert.Equal(8045, routine.Round15(8038));
            Assert.Equal(9000, routine.Round10(8056));
            Assert.Equal(9000, routine.Round30(8046));
            Assert.Equal(8000, routine.Round60(8030));
        }
    }
}
