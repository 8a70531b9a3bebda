/*
 * Checks how SelfDataOrganizerEmployeeWorkData keeps an employee's days in three runs: before the
 * period, in it and after it. WorkDataOfThreeDays builds one day before the period, three dated
 * days in it and one day after. The tests walk between days, look up in-period days by date, place
 * processed files by date once SetDictionaryByDate has built the date map, and collect day errors.
 */
using Dalnoro.Business.Self.Dto;
using Dalnoro.Framework.BusinessBase.Self.Dto;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using MD.PersianDateTime;
using Xunit;

namespace Dalnoro.Tests.Dalnoro007
{
    public class SelfDataOrganizerWorkDataTests
    {
        private static SelfDataOrganizerEmployeeWorkData WorkDataOfThreeDays(PersianDateTime firstDay)
        {
            // The arguments 1, 3 and 1 line up with the one day before, the three in-period days
            // and the one day after that are filled below.
            var workData = new SelfDataOrganizerEmployeeWorkData(1, 3, 1);
            workData.SetBeforeIntervalData(new SelfDataOrganizerDayRelatedDataBeforeInterval(), 0);
            // The in-period days get consecutive dates: with 1405/1/10 as the first day, indices
            // 0, 1 and 2 hold 1/10, 1/11 and 1/12.
            for (int i = 0; i < 3; i++)
                workData.SetInIntervalData(new SelfDataOrganizerDayRelatedDataInInterval { DatePersian = firstDay.AddDays(i) }, i);
            workData.SetAfterIntervalData(new SelfDataOrganizerDayRelatedDataAfterInterval(), 0);
            return workData;
        }

        private static CalculationDayPositionInfo At(CalculationDayPlaceEnumeration place, int index)
        {
            return new CalculationDayPositionInfo { DayPlaceEnumeration = place, DayIndex = index };
        }

        [Fact]
        public void NextDayWalksFromTheDaysBeforeThroughThePeriodToTheDaysAfterAndThenStops()
        {
            var workData = WorkDataOfThreeDays(new PersianDateTime(1405, 1, 10));

            // Crossing run boundaries: the last day before leads to in-period index 0, in-period
            // day 2 leads to after-day 0, and past the last after-day the place is Nothing.
            Assert.Equal(At(CalculationDayPlaceEnumeration.InInterval, 0), workData.GetRealNextDay(At(CalculationDayPlaceEnumeration.BeforeInterval, 0)));
            Assert.Equal(At(CalculationDayPlaceEnumeration.InInterval, 2), workData.GetRealNextDay(At(CalculationDayPlaceEnumeration.InInterval, 1)));
            Assert.Equal(At(CalculationDayPlaceEnumeration.AfterInterval, 0), workData.GetRealNextDay(At(CalculationDayPlaceEnumeration.InInterval, 2)));
            Assert.Equal(CalculationDayPlaceEnumeration.Nothing, workData.GetRealNextDay(At(CalculationDayPlaceEnumeration.AfterInterval, 0)).DayPlaceEnumeration);
            // A date inside the period is found by its distance from the first day.
            Assert.Equal(At(CalculationDayPlaceEnumeration.InInterval, 2), workData.FindInIntervalIndexBaseOnDate(new PersianDateTime(1405, 1, 12)));
        }

        [Fact]
        public void DateOutsideThePeriodIsNotFoundInThePeriod()
        {
            var workData = WorkDataOfThreeDays(new PersianDateTime(1405, 1, 10));

            // 1405/1/9 is one day before the first day and 1/13 is one day after the last, so both
            // fall just outside the three-day period.
            Assert.Equal(CalculationDayPlaceEnumeration.Nothing, workData.FindInIntervalIndexBaseOnDate(new PersianDateTime(1405, 1, 9)).DayPlaceEnumeration);
            Assert.Equal(CalculationDayPlaceEnumeration.Nothing, workData.FindInIntervalIndexBaseOnDate(new PersianDateTime(1405, 1, 13)).DayPlaceEnumeration);
        }

        [Fact]
        public void ProcessedFilesGoToTheDayOfTheirDateAndOnlyDaysWithErrorsAreReported()
        {
            var workData = WorkDataOfThreeDays(new PersianDateTime(1405, 1, 10));
            var files = new[] { new SelfDataOrganizerDataFileInfo() };

            // Before the date map is built the files are dropped; afterwards they land on their day.
            workData.SetDayProcessedDataFile(14050111, files);
            // 14050111 is the date of in-period index 1 (1405/1/11), and without the map that day
            // keeps a null file list.
            Assert.Null(workData.GetInIntervalData(1).DataFilesP);
            workData.SetDictionaryByDate();
            workData.SetDayProcessedDataFile(14050111, files);
            // Assert.Same shows that the day keeps the caller's own array.
            Assert.Same(files, workData.GetInIntervalData(1).DataFilesP);
            // Day 0 never got files, and its count reads -1 rather than 0.
            Assert.Equal(-1, workData.GetInIntervalData(0).DataFilesPCount);

            workData.GetInIntervalData(2).AddError(CalculationProcessErrors.CalculationStatusAssignedShiftToEmployeeIsNotValid);
            // Only day 2 has an error, so DayErrors holds one entry, dated 1405/1/12, that carries
            // the converted error.
            var dayError = Assert.Single(workData.DayErrors);
            Assert.Equal(new PersianDateTime(1405, 1, 12), dayError.Date);
            Assert.Equal(new[] { CalculationProcessErrors.CalculationStatusAssignedShiftToEmployeeIsNotValid.Convert() }, dayError.Errors);
            Assert.Empty(workData.DayFlags);
        }
    }
}
