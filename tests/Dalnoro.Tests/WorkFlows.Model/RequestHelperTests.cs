/*
 * Checks RequestHelper.GetDuration's text for two actions and ActionHelper.GetAction's choice of
 * action; GetDuration gives its results through ref arguments, so each test seeds them and reads
 * them back.
 */
using System;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using WorkFlows.Model.Helpers;
using Xunit;

namespace Dalnoro.Tests.WorkFlowsModel
{
    public class RequestHelperTests
    {
        [Fact]
        public void CorrectionWithoutEndHourIsShownAsDeletion()
        {
            string startHour = "08:30", duration = "", requestedTime = "", cardTitle = "عادی";
            int durationInt = 0;
            // For an in-out correction with an empty string after the start hour, the card title
            // becomes the deletion title, the duration becomes the deletion word followed by
            // 08:30, the requested time "0" and the count 1.
            RequestHelper.GetDuration(0, 305, false, true, ref startHour, "", null, ref duration, ref requestedTime,
                ref cardTitle, ref durationInt, (int)ActionEnum.InOutCorrection, DateTime.Today, null);
            Assert.Equal("حذف تردد", cardTitle);
            Assert.Equal("حذف 08:30", duration);
            Assert.Equal("0", requestedTime);
            Assert.Equal(1, durationInt);
        }

        [Fact]
        public void IncomingGiftKeepsItsDayCount()
        {
            string startHour = "", duration = "3", requestedTime = "", cardTitle = "";
            int durationInt = 0;
            RequestHelper.GetDuration(0, 0, true, null, ref startHour, "", null, ref duration, ref requestedTime,
                ref cardTitle, ref durationInt, (int)ActionEnum.InComingGift, DateTime.Today, null);
            Assert.Equal(3, durationInt);
            // The day count stays 3 and the duration text is rewritten with non-breaking spaces
            // around the day word.
            Assert.Equal("\u00A0روز\u00A03", duration);
        }

        [Fact]
        public void ActionFallsBackToDayTypeThenOperation()
        {
            Assert.Equal(ActionEnum.DayMurredKhtrol, ActionHelper.GetAction(0, (int)RequestTypeEnum.DayMurredKontrol, 0, true));
            Assert.Equal(ActionEnum.CompanyConfirmSelfPay, ActionHelper.GetAction(0, 0, (int)RequestOperationEnum.SelfPay, false));
            Assert.Equal(ActionEnum.ConfirmAssessmentSettlement, ActionHelper.GetAction(-1, 0, 0, true));
        }
    }
}
