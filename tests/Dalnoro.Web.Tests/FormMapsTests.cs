using System.Collections.Generic;
using AutoMapper;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class FormMapsTests
    {
        /// <summary>The edit forms as the site's profile fills them from the services' records.</summary>
        [Fact]
        public void AFormShowsItsPackedTimesAsHoursAndMinutesItsDatesInPersianAndLeavesItsRelatedRecordsOut()
        {
            Dalnoro.Tests.TestAppConfig.Use();
            var mapper = new MapperConfiguration(MvcApplication.ConfigureMapper).CreateMapper();

            // Times are packed as hour*1000+minute, dates as yyyyMMdd; WF_StartDate (a hidden constant) is not read.
            var paramFile = mapper.Map<DtoParamFile, ParamFileModel>(new DtoParamFile { Morning_S = 8030, Night_S = 22000, RamezanSDate = 14030105 });
            Assert.Equal("08:30", paramFile.MorningSTimeFormatted);
            Assert.Equal("22:00", paramFile.NightSTimeFormatted);
            Assert.Equal("1403/01/05", paramFile.RamezanSDateFormatted);
            Assert.Equal("", paramFile.RamezanEDateFormatted);

            Assert.Equal(7, mapper.Map<DtoGate, GateModel>(new DtoGate { GateId = 7, Title = "North" }).GateId);
            Assert.Equal("Clerk", mapper.Map<DtoPosition, PositionViewModel>(new DtoPosition { Pos_No = 2, Title = "Clerk" }).Title);

            // The licence page's cards come with their card; the card's branch cards (IgnoreMapping) and the
            // timer-or-counter kind (a hidden constant) are not read.
            var cards = mapper.Map<List<BranchCardModel>>(new List<DtoBranchCard> { new DtoBranchCard { Card_No = 5, Card = new DtoCard { CardType = 3 } } });
            Assert.Equal(5, cards[0].Card_No);
            Assert.Equal(3, cards[0].Card.CardType);
            Assert.Null(cards[0].Card.BranchCards);
        }
    }
}
