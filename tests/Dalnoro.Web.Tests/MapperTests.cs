using System.Collections.Generic;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class MapperTests
    {
        /// <summary>An access group's allowed hours go to the page as JSON keyed 1-24 and come back on the same Hour flags.</summary>
        [Fact]
        public void AllowedTimes_RoundTripThroughJson_KeepsTheHourFlags()
        {
            var group = new DtoUserAccessGroup { UagWeekTimes = new List<DtoUagWeekTime> { new DtoUagWeekTime { DayOfWeek = 3, Hour1 = true, Hour10 = true, Hour24 = true } } };

            string json = AutoMapperResolvers.AllowedTimesToJsonFormat(group);
            var back = AutoMapperResolvers.AllowedTimesJsonFormatToObject(new UserAccessGroupModel { AllowedTimesInJsonFormat = json });

            var day = Assert.Single(back);
            Assert.Equal(3, day.DayOfWeek);
            Assert.True(day.Hour1 && day.Hour10 && day.Hour24);
            Assert.False(day.Hour2 || day.Hour9 || day.Hour11 || day.Hour23);
        }
    }
}
