using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Xunit;

namespace Dalnoro.Tests.Dalnoro007
{
    public class DataOrganizerDayTests
    {
        [Fact]
        public void DayKeepsEachErrorOnceAndReportsItAsTheSameResultCode()
        {
            var day = new WorkDataGroupDayWrokProgram();
            // The same error added twice is kept once on a group day.
            day.AddError(DataOrganizerProcessStatus.DataOrganizerStatusGroupHasNoCalendarInDay);
            day.AddError(DataOrganizerProcessStatus.DataOrganizerStatusGroupHasNoCalendarInDay);

            Assert.Single(day.GetCurrentDayError());
            Assert.True(day.HasError(DataOrganizerProcessStatus.DataOrganizerStatusGroupHasNoCalendarInDay));
            Assert.False(day.HasError(DataOrganizerProcessStatus.DataOrganizerStatusWithEmployeeHasNoGroupInDay));
            // The process status is reported as the OperationResultStatus of the same name.
            Assert.Equal(OperationResultStatus.DataOrganizerStatusGroupHasNoCalendarInDay, Assert.Single(day.SystemLevelErrors));
        }

        [Fact]
        public void EmployeeDayKeepsRepeatedErrorsAndReportsThemAsTheSameResultCodes()
        {
            var day = new WorkDataDayRelatedInfo();
            Assert.False(day.HasError());
            // An employee day, unlike a group day, keeps both copies of a repeated error.
            day.AddError(DataOrganizerProcessStatus.DataOrganizerStatusUniqueEmployeeHasNoCalendarInDay);
            day.AddError(DataOrganizerProcessStatus.DataOrganizerStatusUniqueEmployeeHasNoCalendarInDay);

            Assert.True(day.HasError());
            Assert.Equal(new[] { OperationResultStatus.DataOrganizerStatusUniqueEmployeeHasNoCalendarInDay, OperationResultStatus.DataOrganizerStatusUniqueEmployeeHasNoCalendarInDay },
                day.SystemLevelErrors);
        }
    }
}
