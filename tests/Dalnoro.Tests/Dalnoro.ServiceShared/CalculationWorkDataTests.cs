/*
 * Tests the per-employee calculation work-data containers: how a day position steps across the
 * before-interval, in-interval and after-interval places, how a day is found by its date, how
 * errors and flags on a day surface on the employee with that day's date, and a few derived shift
 * and monthly values. Each test builds a fresh container and fills its in-interval slots by index
 * with consecutive Persian dates.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using Xunit;

namespace Dalnoro.Tests.ServiceShared
{
    public class CalculationWorkDataTests
    {
        /// <summary>
        /// Positions are compared whole with Assert.Equal, so every walk below is checked by place
        /// and index together.
        /// </summary>
        private static CalculationDayPositionInfo At(CalculationDayPlaceEnumeration place, int index)
        {
            return new CalculationDayPositionInfo { DayPlaceEnumeration = place, DayIndex = index };
        }

        [Fact]
        public void DayWalkCrossesFromBeforeToInToAfterADateFindsItsDayAndADayErrorNamesItsDate()
        {
            // Only slots 0 and 1 are filled, with 1405/01/10 and 1405/01/11; the walks and the
            // date search rely on these two.
            var workData = new CalculationEmployeeWorkData(1, 2, 1);
            for (var i = 0; i < 2; i++)
                workData.SetInIntervalData(new CalculationDayRelatedDataInInterval { DatePersian = new PersianDateTime(1405, 1, 10 + i) }, i);

            // Forward from before-interval index 0 enters the interval at index 0, and forward
            // from the last filled slot, index 1, leaves it at after-interval index 0; back from
            // in-interval 0 lands on before-interval 0.
            var next = workData.GetRealNextDay(At(CalculationDayPlaceEnumeration.InBeforeIntervalData, 0));
            Assert.Equal(At(CalculationDayPlaceEnumeration.InIntervalData, 0), next);
            next = workData.GetRealNextDay(At(CalculationDayPlaceEnumeration.InIntervalData, 1));
            Assert.Equal(At(CalculationDayPlaceEnumeration.InAfterIntervalData, 0), next);
            var previous = workData.GetRealPreviousDay(At(CalculationDayPlaceEnumeration.InIntervalData, 0));
            Assert.Equal(At(CalculationDayPlaceEnumeration.InBeforeIntervalData, 0), previous);

            // 1405/01/11 is found at slot 1; 1405/01/12 is in no slot, so only its place is
            // checked, and it is NotFound.
            Assert.Equal(At(CalculationDayPlaceEnumeration.InIntervalData, 1), workData.FindInIntervalIndexBaseOnDate(new PersianDateTime(1405, 1, 11)));
            Assert.Equal(CalculationDayPlaceEnumeration.NotFound, workData.FindInIntervalIndexBaseOnDate(new PersianDateTime(1405, 1, 12)).DayPlaceEnumeration);

            // The test expects no current day before CurrentDayIndex is set, and slot 1's data
            // once it is set to 1.
            Assert.Null(workData.CurrentDayWorkData);
            workData.CurrentStates.CurrentDayIndex = 1;
            Assert.Equal(new PersianDateTime(1405, 1, 11), workData.CurrentDayWorkData.DatePersian);

            // A day's error appears once in DayErrors, carrying that day's date and the converted
            // error, and sets HasError.
            workData.GetInIntervalData(1).AddError(CalculationProcessErrors.CalculationStatusAssignedShiftToEmployeeIsNotValid);
            var dayError = Assert.Single(workData.DayErrors);
            Assert.Equal(new PersianDateTime(1405, 1, 11), dayError.Date);
            Assert.Equal(new[] { CalculationProcessErrors.CalculationStatusAssignedShiftToEmployeeIsNotValid.Convert() }, dayError.Errors);
            Assert.True(workData.HasError);
        }

        [Fact]
        public void HourlyProcessedFilesGoToTheDayOfTheirDateAndDayErrorsAndFlagsNameTheirDays()
        {
            var workData = new CalculationHourlyEmployeeWorkData(2, 0);
            for (var i = 0; i < 2; i++)
                workData.SetInIntervalData(new CalculationHourlyDayRelatedDataInInterval { DatePersian = new PersianDateTime(1405, 1, 10 + i) }, i);
            var files = new[] { new CalculationDataFileInfo() };

            // Files are keyed by a yyyyMMdd date: before SetDictionaryByDate the call leaves the
            // day untouched, after it 14050111 reaches slot 1 and the same array instance is
            // stored, so the dictionary must be built first.
            workData.SetDayProcessedDataFile(14050111, files);
            Assert.Null(workData.GetInIntervalData(1).DataFilesP);
            workData.SetDictionaryByDate();
            workData.SetDayProcessedDataFile(14050111, files);
            Assert.Same(files, workData.GetInIntervalData(1).DataFilesP);

            Assert.False(workData.HasError);
            // The single DayErrors entry names slot 1's date and the single DayFlags entry names
            // slot 0's, so a day with only a flag adds no error entry.
            workData.GetInIntervalData(1).AddError(CalculationProcessErrors.CalculationStatusAssignedShiftToEmployeeIsNotValid);
            workData.GetInIntervalData(0).AddFalg(CalculationProcessFlags.DayStatusDayOff);
            Assert.True(workData.HasError);
            Assert.Equal(new PersianDateTime(1405, 1, 11), Assert.Single(workData.DayErrors).Date);
            var dayFlags = Assert.Single(workData.DayFlags);
            Assert.Equal(new PersianDateTime(1405, 1, 10), dayFlags.Date);
            Assert.Equal(new[] { CalculationProcessFlags.DayStatusDayOff }, dayFlags.Flags);
        }

        [Fact]
        public void TheHourlyDayBeforeTheBeforeIntervalPlaceStaysBeforeTheInterval()
        {
            var workData = new CalculationHourlyEmployeeWorkData(2, 0);
            // Stepping back twice from the first in-interval day still gives a before-interval
            // place, and stepping forward from that place returns to in-interval index 0.
            var before = workData.GetRealPreviousDay(At(CalculationDayPlaceEnumeration.InIntervalData, 0));
            Assert.Equal(CalculationDayPlaceEnumeration.InBeforeIntervalData, workData.GetRealPreviousDay(before).DayPlaceEnumeration);
        }

        [Fact]
        public void TheHourlyDayAfterTheBeforeIntervalPlaceIsTheFirstInIntervalDay()
        {
            var workData = new CalculationHourlyEmployeeWorkData(2, 0);
            var before = workData.GetRealPreviousDay(At(CalculationDayPlaceEnumeration.InIntervalData, 0));
            Assert.Equal(At(CalculationDayPlaceEnumeration.InIntervalData, 0), workData.GetRealNextDay(before));
        }

        [Fact]
        public void AnEmployeeHasAnErrorOfItsOwnOrOnAnyInIntervalDayAndItsErrorsAreOperationStatuses()
        {
            var workData = new NewCalculationEmployeeWorkData(0, 2, 0);
            workData.SetInIntervalData(new NewCalculationDayRelatedDataInInterval(), 0);
            workData.SetInIntervalData(new NewCalculationDayRelatedDataInInterval(), 1);
            Assert.False(workData.HasError);

            // A day error sets HasDayRelatedError and HasError but not HasEmployeeLevelError.
            workData.GetInIntervalData(1).AddError(CalculationProcessErrors.CalculationStatusAssignedShiftToEmployeeIsNotValid);
            Assert.True(workData.HasDayRelatedError);
            Assert.False(workData.HasEmployeeLevelError);
            Assert.True(workData.HasError);

            workData.AddError(CalculationProcessErrors.CalculationStatusAssignedShiftToEmployeeIsNotValid);
            Assert.Equal(new[] { CalculationProcessErrors.CalculationStatusAssignedShiftToEmployeeIsNotValid.Convert() }, workData.EmployeeSystemLevelErrors);
        }

        [Fact]
        public void AShiftPastTwentyFourHoursEndsNextDayAndAShiftPartEndsOneSecondBeforeTheNextStarts()
        {
            // Times are seconds: an end of exactly 86400 is still the same day and 90000 is the
            // next; a shift part's EndTime is End_Time minus one, 43200 giving 43199.
            Assert.False(new CalculationShiftDayRelatedInfo { End_Time = 24 * 3600 }.IsInNextDay);
            Assert.True(new CalculationShiftDayRelatedInfo { End_Time = 25 * 3600 }.IsInNextDay);
            Assert.Equal(12 * 3600 - 1, new CalculationShiftPartDayRelatedInfo { End_Time = 12 * 3600 }.EndTime);
        }

        [Fact]
        public void DailyLeaveWithSalaryCountsTheKindsItsTimeSumCounts()
        {
            // With these counts both derived counts are 2; the new type, given only CountDailyShT
            // 2 and CountDailyBimT 1, also gives a with-salary count of 2.
            var monthly = new CalculationMonthlyWorkParameter { CountDailyShT = 2, CountDailyBh2T = 1, CountDailyBimT = 1 };
            Assert.Equal(2, monthly.CountDailyWithSalaryMors);
            Assert.Equal(2, monthly.CountDailyBhAndBimAndZayemanMors);
            var newMonthly = new NewCalculationMonthlyWorkParameter { CountDailyShT = 2, CountDailyBimT = 1 };
            Assert.Equal(2, newMonthly.CountDailyWithSalaryMors);
        }
    }
}
