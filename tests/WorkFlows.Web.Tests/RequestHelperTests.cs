using System;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using WorkFlows.Web.Helpers;
using Xunit;

namespace WorkFlows.Web.Tests
{
    public class RequestHelperTests
    {
        [Fact]
        public void RevokingVisitorPermitNamesTheVisitorAndIsPrefixed()
        {
            // The duration is read as hhmm: "130" is 1 hour 30 minutes, which is 90 minutes.
            string startHour = "", duration = "130", requestedTime = "", cardTitle = "";
            int durationInt = 0;
            RequestHelper.GetDuration(0, 0, false, null, ref startHour, "", (short)AcceptCodeEnum.OnRevoking, ref duration,
                ref requestedTime, ref cardTitle, ref durationInt, (int)ActionEnum.Visitor, DateTime.Today, null, "Ali", "123");
            // The title names the visitor ("Ali") and the code ("123") passed last.
            Assert.Equal("ابطال مجوز تردد ارباب رجوع ملاقات شونده Ali کد ملی 123", cardTitle);
            Assert.Equal(90, durationInt);
            // Revoking leaves the requested time empty.
            Assert.Equal(string.Empty, requestedTime);
        }

        [Fact]
        public void AnApprovedOvertimeWithNoDurationShowsNoTime()
        {
            string startHour = "", duration = "", requestedTime = "", cardTitle = "";
            // Starts at -1 so the test shows the value is set to 0 rather than left alone.
            int durationInt = -1;
            RequestHelper.GetDuration(0, 0, false, true, ref startHour, "", (short)AcceptCodeEnum.Accept, ref duration,
                ref requestedTime, ref cardTitle, ref durationInt, (int)ActionEnum.OverTime, DateTime.Today, null);
            // An empty duration on an approved overtime reads as "0:00".
            Assert.Equal("0:00", requestedTime);
            Assert.Equal(0, durationInt);
        }
    }
}
