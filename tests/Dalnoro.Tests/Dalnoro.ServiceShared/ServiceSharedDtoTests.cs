using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using Xunit;

namespace Dalnoro.Tests.ServiceShared
{
    public class ServiceSharedDtoTests
    {
        [Fact]
        public void MonthlyParamStandardTimeIsThePackedTimeInMinutesUntilSet()
        {
            var param = new NewParamFileMonthly { Morning_S = 8030 };
            // 8030 is 8 hours 30 minutes, so 510 minutes.
            Assert.Equal(510, param.Morning_SStandardTime);
            // Once read, the minutes stay fixed: a later packed value is not reflected, but
            // setting the minutes directly is.
            param.Morning_S = 9000;
            Assert.Equal(510, param.Morning_SStandardTime);
            param.Morning_SStandardTime = 600;
            Assert.Equal(600, param.Morning_SStandardTime);
        }

        [Fact]
        public void HospitalProductivityTimesComeFromTheirHourAndMinuteParts()
        {
            var productivity = new NewHospitalProductivity { GTime = 7015, DefaultGTime = 1005 };
            // 7015 is 7*60+15 = 435, and 1005 is 60+5 = 65.
            Assert.Equal(435, productivity.GTimeStandardTime);
            Assert.Equal(65, productivity.DefaultGTimeStandardTime);
        }

        [Fact]
        public void UserExpireDateReadsAsPersianDateAndNoDateAsNull()
        {
            var user = new NewUser { ExpireDate = 14020315 };
            // 14020315 splits as year 1402, month 3, day 15. With no ExpireDate set the result is
            // null.
            var date = user.ExpireDateStandardDatePersian.Value;
            Assert.Equal(1402, date.Year);
            Assert.Equal(3, date.Month);
            Assert.Equal(15, date.Day);
            Assert.Null(new NewUser().ExpireDateStandardDatePersian);
        }

        [Fact]
        public void CalculationErrorsKeepTheirCodeAsOperationStatus()
        {
            // The error's numeric code survives the conversion unchanged.
            Assert.Equal(8001, (int)CalculationProcessErrors.CalculationStatusUniqueEmployeeHasNoCalendarInDay.Convert());
        }

        [Fact]
        public void GroupDayCodesReadAsTheirEnumerations()
        {
            var group = new NewCalculationGroupDayRelatedInfo { Kasr_EsthType = (short)KasrEsthTypeEnumeration.EqualToAbsent };
            Assert.Equal(KasrEsthTypeEnumeration.EqualToAbsent, group.Kasr_EsthTypeEnum);
        }
    

        [Fact]
        public void OverShowFormatPacksMinutesAndKeepsNoValueEmpty()
        {
            // 90 minutes packs as 1 hour 30, so 1030. No overtime stays null rather than 0.
            Assert.Equal(1030, new CalculationOverInfo { OverTime = 90 }.OverTimeShowFormat);
            Assert.Null(new CalculationOverInfo().OverTimeShowFormat);
        }

        [Fact]
        public void DayErrorTextCarriesTheDateAndItsErrors()
        {
            var info = new CalculationDayErrorInfo
            {
                Date = new PersianDateTime(1402, 3, 15),
                Errors = new[] { (OperationResultStatus)8001, (OperationResultStatus)8002 }
            };
            // The text is the date, a % sign, then the errors joined by colons, all inside
            // parentheses.
            Assert.Equal("(1402/03/15%" + (OperationResultStatus)8001 + ":" + (OperationResultStatus)8002 + ")", info.ToString());
        }
    

        [Fact]
        public void DayPositionsOrderByPlaceThenIndex()
        {
            NewCalculationDayPositionInfo At(CalculationDayPlaceEnumeration place, int index) =>
                new NewCalculationDayPositionInfo { DayPlaceEnumeration = place, DayIndex = index };
            var before = At(CalculationDayPlaceEnumeration.InBeforeIntervalData, 5);
            var first = At(CalculationDayPlaceEnumeration.InIntervalData, 0);
            var second = At(CalculationDayPlaceEnumeration.InIntervalData, 1);
            var after = At(CalculationDayPlaceEnumeration.InAfterIntervalData, 0);
            // Place ranks before index, so a before-day at index 5 is still below in-interval
            // index 0.
            Assert.True(before < first && first < second && second < after);
            Assert.True(after > before);
            Assert.False(first > second);
            // Equality compares place and index, not references.
            Assert.True(first == At(CalculationDayPlaceEnumeration.InIntervalData, 0));
        }
    

        [Fact]
        public void RestPartDurationIsTheGapBackInPackedForm()
        {
            var rest = new NewShiftRestPart { Start_Time = 12030, End_Time = 13015 };
            // 12:30 to 13:15 is 45 minutes. Under an hour, the packed duration equals the minutes.
            Assert.Equal(45, rest.ShiftRestPartDurationStandardTime);
            Assert.Equal(45, rest.ShiftRestPartDuration);
            var hourLong = new NewShiftRestPart { Start_Time = 12000, End_Time = 13030 };
            // 12:00 to 13:30 is 90 minutes, packed back as 1030.
            Assert.Equal(1030, hourLong.ShiftRestPartDuration);
        }

        [Fact]
        public void UserGoesWithoutItsCreatorAndCreatedRecordsButKeepsItsSectionLinks()
        {
            var link = new Dalnoro.SharedConcepts.Dto.DtoUserSection { Section = new Dalnoro.SharedConcepts.Dto.DtoSection() };
            var user = new Dalnoro.SharedConcepts.Dto.DtoUser
            {
                ParentUser = new Dalnoro.SharedConcepts.Dto.DtoUser(),
                ChildUsers = new System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUser> { new Dalnoro.SharedConcepts.Dto.DtoUser() },
                Overs = new System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoOver> { new Dalnoro.SharedConcepts.Dto.DtoOver() },
                UserSections = new System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserSection> { link }
            };

            // The parent is nulled and the child and over lists are emptied. Section links stay,
            // but each link's Section is nulled.
            Dalnoro.ServiceShared.HelperAndUtilities.NavigationPropertyHelper.NullNavigationProperty(user);

            Assert.Null(user.ParentUser);
            Assert.Empty(user.ChildUsers);
            Assert.Empty(user.Overs);
            Assert.Same(link, Assert.Single(user.UserSections));
            Assert.Null(link.Section);
        }
    }
}
