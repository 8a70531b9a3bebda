using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Xunit;

namespace Dalnoro.Tests.ServiceShared
{
    public class ServiceSharedDtoTests
    {
        [Fact]
        public void MonthlyParamStandardTimeIsThePackedTimeInMinutesUntilSet()
        {
            var param = new NewParamFileMonthly { Morning_S = 8030 };
            Assert.Equal(510, param.Morning_SStandardTime);
            param.Morning_S = 9000;
            Assert.Equal(510, param.Morning_SStandardTime);
            param.Morning_SStandardTime = 600;
            Assert.Equal(600, param.Morning_SStandardTime);
        }

        [Fact]
        public void HospitalProductivityTimesComeFromTheirHourAndMinuteParts()
        {
            var productivity = new NewHospitalProductivity { GTime = 7015, DefaultGTime = 1005 };
            Assert.Equal(435, productivity.GTimeStandardTime);
            Assert.Equal(65, productivity.DefaultGTimeStandardTime);
        }

        [Fact]
        public void UserExpireDateReadsAsPersianDateAndNoDateAsNull()
        {
            var user = new NewUser { ExpireDate = 14020315 };
            var date = user.ExpireDateStandardDatePersian.Value;
            Assert.Equal(1402, date.Year);
            Assert.Equal(3, date.Month);
            Assert.Equal(15, date.Day);
            Assert.Null(new NewUser().ExpireDateStandardDatePersian);
        }

        [Fact]
        public void CalculationErrorsKeepTheirCodeAsOperationStatus()
        {
            Assert.Equal(8001, (int)CalculationProcessErrors.CalculationStatusUniqueEmployeeHasNoCalendarInDay.Convert());
        }

        [Fact]
        public void GroupDayCodesReadAsTheirEnumerations()
        {
            var group = new NewCalculationGroupDayRelatedInfo { Kasr_EsthType = (short)KasrEsthTypeEnumeration.EqualToAbsent };
            Assert.Equal(KasrEsthTypeEnumeration.EqualToAbsent, group.Kasr_EsthTypeEnum);
        }
    }
}
