using System;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.Framework.BusinessBase.Self.Dto;
using Xunit;

namespace Dalnoro.Tests.FrameworkBusinessBase
{
    public class HandworkAndSelfDataTests
    {
        [Fact]
        public void HandworkInsertCommandCarriesTheEntityValuesAsLiterals()
        {
            var userId = Guid.NewGuid();
            // The command text is matched literally, so the tab after Emp_No, the single space
            // after Year and the column comments must stay as generated. The date is quoted with
            // milliseconds.
            var command = HandworkBusinessObject.GetInsertCommand(new Handwork
            {
                Emp_No = 1024,
                Year = 1402,
                Month = 7,
                UserId = userId,
                LastModifyDate = new DateTime(2023, 10, 1, 8, 30, 0)
            });

            Assert.Contains("1024\t-- <Emp_No, int,>", command);
            Assert.Contains("1402 -- <Year, int,>", command);
            Assert.Contains("'" + userId + "' -- <UserId, uniqueidentifier,>", command);
            Assert.Contains("'2023-10-01T08:30:00.000'", command);
        }

        [Fact]
        public void ClockEntryShowsItsTimesAndPersianMoment()
        {
            // Date is a Gregorian yyyymmdd and Time is minutes past midnight. 510 is 8:30, shown
            // as 8030 (hours × 1000 + minutes), and -90 shows as -1030. 20230605 is 1402/03/15.
            var entry = new SelfDataOrganizerDataFileInfo { Date = 20230605, Time = 510, Duration = -90 };

            Assert.Equal(8030, entry.TimeShowFormat);
            Assert.Equal(-1030, entry.DurationShowFormat);
            var moment = entry.DateTimePersian;
            Assert.Equal(new[] { 1402, 3, 15, 8, 30 }, new[] { moment.Year, moment.Month, moment.Day, moment.Hour, moment.Minute });
        }
    }
}
