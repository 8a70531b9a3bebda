using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Xunit;

namespace Dalnoro.Tests.ServiceShared
{
    public class PunchAndCardDtoTests
    {
        [Fact]
        public void PunchTimeAndDurationAreMinutesAndAnUnknownStatusFallsBackToNothing()
        {
            // Packed as hours*1000+minutes: 8030 is 8*60+30 = 510 and 1015 is 60+15 = 75.
            var punch = new NewDataFile { Time = 8030, Duration = 1015, Status = 999 };
            Assert.Equal(510, punch.TimeStandardTime);
            Assert.Equal(75, punch.DurationStandardTime);
            // A status with no enumeration member processes as Nothing, while the real status
            // keeps the raw 999.
            Assert.Equal(CardNumberEnumeration.Nothing, punch.ProcessedStatusEnum);
            Assert.Equal((CardNumberEnumeration)999, punch.RealStatusEnum);

            punch.Status = (short)CardNumberEnumeration.DailyMission2;
            Assert.Equal(CardNumberEnumeration.DailyMission2, punch.ProcessedStatusEnum);
        }

        [Fact]
        public void BranchCardIsTimerCounterOrBothByItsChargeType()
        {
            // R_S_Type 0 is Timer, 1 is Counter and 2 is Both.
            Assert.Equal(CardTimerCounterEnumeration.Timer, new NewBranchCard { R_S_Type = 0 }.CardTimerOrCounter);
            Assert.Equal(CardTimerCounterEnumeration.Both, new NewBranchCard { R_S_Type = 2 }.CardTimerOrCounter);
            Assert.Equal(CardTimerCounterEnumeration.Counter, new NewBranchCard { R_S_Type = 1 }.CardTimerOrCounter);
            Assert.Equal(CardTimerCounterEnumeration.Counter, new NewMonthSpecTitle { SpecType = true }.SpecTypeEnum);

            // Lists the fields tied to other systems. The list's own name is not among them.
            string[] related = NewBranchCard.OtherSystemRelatedFieldName;
            Assert.Contains("WF_LimitValue", related);
            Assert.Contains("CardTimerOrCounter", related);
            Assert.DoesNotContain("OtherSystemRelatedFieldName", related);
        }
    }
}
