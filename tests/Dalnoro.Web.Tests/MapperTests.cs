using System.Collections.Generic;
using System.Web.Mvc;
using AutoMapper;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class MapperTests
    {
        /// <summary>A pair no profile names, as MonitoringService maps the clocks' off times, maps by member names.</summary>
        [Fact]
        public void PairsNoProfileNamesMapByTheirMembers()
        {
            Dalnoro.Tests.TestAppConfig.Use();
            var mapper = new MapperConfiguration(MvcApplication.ConfigureMapper).CreateMapper();

            // The off times 1200 and 1330 come through unchanged, with no profile entry for this
            // pair.
            var times = mapper.Map<List<DeviceDeactiveTimeModel>>(new List<DtoDeviceDeactiveTime> { new DtoDeviceDeactiveTime { Id = 4, StartTime = 1200, EndTime = 1330 } });

            var time = Assert.Single(times);
            Assert.Equal(4, time.Id);
            Assert.Equal(1200, time.StartTime);
            Assert.Equal(1330, time.EndTime);
        }

        /// <summary>The profile the site's start loads: DTOs reach their view models under the members they really have.</summary>
        [Fact]
        public void SiteProfile_MapsDtosToViewModels()
        {
            Dalnoro.Tests.TestAppConfig.Use();
            var mapper = new MapperConfiguration(MvcApplication.ConfigureMapper).CreateMapper();

            var gate = mapper.Map<SelectListItem>(new DtoGate { GateId = 7, Title = "North", Description = "North gate" });
            // Value is GateId as text, and Text comes from Description, not Title.
            Assert.Equal("7", gate.Value);
            Assert.Equal("North gate", gate.Text);

            var next = mapper.Map<EmployeeNextAndPreviousModel>(new DtoEmployeeNextAndPrevious { NextEmployeeNumber = 12 });
            // NextEmployeeNumber lands on NextEmpNo. The unset previous number stays 0.
            Assert.Equal(12, next.NextEmpNo);
            Assert.Equal(0, next.PreviousEmpNo);

            var group = mapper.Map<UserAccessGroupModel>(new DtoUserAccessGroup { Id = 3, Title = "Day", UagWeekTimes = new List<DtoUagWeekTime> { new DtoUagWeekTime { DayOfWeek = 1, Hour9 = true } } });
            // Round trip: the week times survive both directions, with only hour 9 set.
            var back = mapper.Map<DtoUserAccessGroup>(group);
            Assert.Equal("Day", back.Title);
            var day = Assert.Single(back.UagWeekTimes);
            Assert.True(day.Hour9);
            Assert.False(day.Hour1 || day.Hour8 || day.Hour10 || day.Hour24);
        }
    }
}
