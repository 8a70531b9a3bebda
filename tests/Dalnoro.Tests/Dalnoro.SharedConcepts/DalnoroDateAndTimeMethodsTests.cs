/*
 * Tests the Persian date helpers: conversions between text, yyyyMMdd integers and Gregorian dates,
 * month lengths and month-start intervals, Saturday-based weeks, the remaining-kardex text, the
 * formatted times of two DTOs after their Time changes, and the ranges of the named date
 * partitions. 1402/05/12 and 2023-08-03 are the same day throughout.
 */
using System;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts.Dto;
using MD.PersianDateTime;
using Xunit;

namespace Dalnoro.Tests.SharedConcepts
{
    public class DalnoroDateAndTimeMethodsTests
    {
        [Fact]
        public void PersianDatesConvertBetweenTextNumberAndGregorian()
        {
            // Dash text parses to a yyyyMMdd integer and comes back as padded slash text; a
            // seven-digit integer gives an empty string, empty text gives null, and text that is
            // not a date throws FormatException.
            Assert.Equal(14020512, DalnoroDateAndTimeMethods.ConvertPersianDateStringToInt("1402-5-12"));
            Assert.Equal("1402/05/12", DalnoroDateAndTimeMethods.ConvertIntPersianDateToString(14020512));
            Assert.Equal(string.Empty, DalnoroDateAndTimeMethods.ConvertIntPersianDateToString(1402051));
            Assert.Null(DalnoroDateAndTimeMethods.ConvertPersianDateStringToInt(""));
            Assert.Throws<FormatException>(() => DalnoroDateAndTimeMethods.ConvertPersianDateStringToInt("12 May"));
            Assert.Equal(new DateTime(2023, 8, 3), DalnoroDateAndTimeMethods.GetMiladiDate(1402, 5, 12));
            Assert.Equal(14020512, new DateTime(2023, 8, 3, 17, 0, 0).ConvertToIntPersianDate());
        }

        [Fact]
        public void MonthLengthsAndMonthIntervalsFollowThePersianCalendar()
        {
            // Month 6 has 31 days; month 12 has 29 in 1402 and 30 in the leap year 1403.
            Assert.Equal(31, DalnoroDateAndTimeMethods.GetMonthDayCount(1402, 6));
            Assert.Equal(29, DalnoroDateAndTimeMethods.GetMonthDayCount(1402, 12));
            Assert.Equal(30, DalnoroDateAndTimeMethods.GetMonthDayCount(1403, 12));

            // A month that starts on the 21st runs from the 21st of the next month for that month's length.
            var interval = DalnoroDateAndTimeMethods.GetStartAndEndTimeOfMonth(21, 1402, 6);
            Assert.Equal(14020721, interval[0].ToShortDateInt());
            Assert.Equal(14020820, interval[1].ToShortDateInt());
            // The count includes both ends: days 21 to 30 of month 7 are 10, days 1 to 20 of month
            // 8 are 20, 30 in all.
            Assert.Equal(30, DalnoroDateAndTimeMethods.GetDayCountBetweenTwoPersianDates(14020721, 14020820));
        }

        [Fact]
        public void PersianWeekStartsOnSaturday()
        {
            // 1402/05/12 is a Thursday.
            var week = DalnoroDateAndTimeMethods.GetStartAndEndPersianWeek(new DateTime(2023, 8, 3));
            Assert.Equal(14020507, week[0].ToShortDateInt());
            Assert.Equal(DayOfWeek.Saturday, week[0].ToDateTime().DayOfWeek);
            Assert.Equal(14020513, week[1].ToShortDateInt());
            // The day name has a non-breaking space inside it.
            Assert.Equal("پنج\u00A0شنبه", new PersianDateTime(new DateTime(2023, 8, 3)).ToPersianDayName());
        }

        [Fact]
        public void RemainingKardexIsWrittenInDaysHoursAndMinutes()
        {
            // With a 480-minute day, 1500 minutes are 3 days (1440) and 60 minutes; -540 is one
            // day and 60 minutes, written with a leading space and the minus after the day count.
            Assert.Equal("3 CardexDay 01:00", DalnoroDateAndTimeMethods.ConvertRemainCardexToString(1500, 480));
            Assert.Equal(" 1- CardexDay 01:00", DalnoroDateAndTimeMethods.ConvertRemainCardexToString(-540, 480));
        }

        [Fact]
        public void PunchTimeIsShownAgainAfterItIsEdited()
        {
            var punch = new DtoWorkDataDataFileInfo { Time = 480 };
            // This DTO holds minutes since midnight, so 480 is 08:00 and 510 is 08:30.
            Assert.Equal("08:00", punch.TimeFormatted);

            punch.Time = 510;
            Assert.Equal("08:30", punch.TimeFormatted);
        }

        [Fact]
        public void AttendanceTimeIsShownAgainAfterItIsEdited()
        {
            // This DTO packs hours and minutes as hhmm, so 800 is 08:00 and 830 is 08:30.
            var attendance = new DtoAttendanceInformation { Time = 800 };
            Assert.Equal("08:00", attendance.TimeFormatted);

            attendance.Time = 830;
            Assert.Equal("08:30", attendance.TimeFormatted);
        }

        [Fact]
        public void PartitionsGiveDateRangesEndingWithTheCurrentPeriod()
        {
            var today = PersianDateTime.Today.ToShortDateInt();
            // Ranges start from today's date, so only their shape is checked: today is a one-day
            // range, the week spans 7 days counting both ends, the twelve-month range ends with
            // the current month but starts earlier, and an undefined partition throws.
            Assert.Equal(new[] { today, today }, DalnoroDateAndTimeMethods.GetStartAndEndPersianDateInt(PartitionDateEnum.Today, 1));
            var week = DalnoroDateAndTimeMethods.GetStartAndEndPersianDateInt(PartitionDateEnum.CurrentWeek, 1);
            Assert.Equal(6, DalnoroDateAndTimeMethods.GetDayCountBetweenTwoPersianDates(week[0], week[1]) - 1);
            var month = DalnoroDateAndTimeMethods.GetStartAndEndPersianDateInt(PartitionDateEnum.CurrentMonth, 1);
            var twelve = DalnoroDateAndTimeMethods.GetStartAndEndPersianDateInt(PartitionDateEnum.TwelveMonthAgo, 1);
            Assert.Equal(month[1], twelve[1]);
            Assert.True(twelve[0] < month[0]);
            Assert.Throws<ArgumentOutOfRangeException>(() => DalnoroDateAndTimeMethods.GetStartAndEndPersianDateInt((PartitionDateEnum)99, 1));
        }
    }
}
