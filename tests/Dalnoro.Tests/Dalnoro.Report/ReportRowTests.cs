using Dalnoro.Report.DtoReports;
using Dalnoro.SharedConcepts.Dto;
using Xunit;

namespace Dalnoro.Tests.DalnoroReport
{
    public class ReportRowTests
    {
        [Fact]
        public void LeaveRowShowsTheFirstAttendanceOfTheDayAsTime()
        {
            var row = new DtoMorMamWithAttendances { Emp_No = 42, Name = "Ali", Family = "Rezaei" };
            // With no attendance added, the first time reads as an empty string.
            Assert.Equal(string.Empty, row.FirstTime);

            row.DataFileInData.Add(new DtoMorMamWithAttendanceDataFileInfo { Time = 745 });
            row.DataFileInData.Add(new DtoMorMamWithAttendanceDataFileInfo { Time = 1630 });

            // Times here are packed as hour*100+minute, so 745 shows as 07:45 and 1630 is not the
            // one shown.
            Assert.Equal("07:45", row.FirstTime);
            Assert.Equal("Ali Rezaei (42)", row.FullName);
            Assert.Equal("Rezaei Ali", row.FamilyName);
        }

        [Fact]
        public void GroupChangeRowShowsItsDateOnlyWhenSet()
        {
            Assert.Equal(string.Empty, new DtoEmpGrpReport().Date);
            // An unset date shows as empty, and 14020715 splits into year, month and day as
            // 1402/07/15.
            Assert.Equal("1402/07/15", new DtoEmpGrpReport { PersianIntDate = 14020715 }.Date);
        }
    }
}
