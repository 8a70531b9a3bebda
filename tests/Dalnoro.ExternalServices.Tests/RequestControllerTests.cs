using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using Dalnoro.ExternalServices.Assets;
using Dalnoro.ExternalServices.Assets.Definitions;
using Dalnoro.ExternalServices.Models;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.Dto;
using Xunit;

namespace Dalnoro.ExternalServices.Tests
{
    /// <summary>
    /// The request endpoints against the in-process back end; a reply that carries a failure
    /// status comes back as 204 with the status named.
    /// </summary>
    [Collection("ActiveServices")]
    public class RequestControllerTests
    {
        /// <summary>
        /// Employee 12 has personnel number 5012 and national code 0012345678, which the
        /// national-code lookups below resolve to him.
        /// </summary>
        private static BackEnd Start()
        {
            SettingAndConfigurationProvider.ActiveServices = ServiceTypeEnumeration.RequestService;
            var backEnd = BackEnd.Start();
            backEnd.Employees.Add(new DtoEmployee { Emp_No = 12, Pers_No = 5012, NationalId = "0012345678" });
            return backEnd;
        }

        /// <summary>
        /// Only the first ErrorMessage value is read, and callers check only that it contains a
        /// status name.
        /// </summary>
        private static string Failure(HttpResponseMessage response)
        {
            Assert.Equal(HttpStatusCode.NoContent, response.StatusCode);
            // A 204 carries no body, so the codes must come in the ErrorMessage header.
            return response.Headers.GetValues("ErrorMessage").First();
        }

        [Fact]
        public void BranchesComeBackUnderTheModelNames()
        {
            var backEnd = Start();
            backEnd.Branches.Add(new DtoBranch { BranchCode = 7, Title = "مرکزی" });

            var branches = BackEnd.Read<BranchModel[]>(BackEnd.Send(HttpMethod.Get, "api/Request/GetActiveAllBranches"));

            Assert.Equal("7 مرکزی", branches.Single().BranchCode + " " + branches.Single().Title);
        }

        [Fact]
        public void ActiveDailyCardsOfEveryBranchCarryTheirCardType()
        {
            var backEnd = Start();
            backEnd.Branches.AddRange(new[] { new DtoBranch { BranchCode = 7 }, new DtoBranch { BranchCode = 8 } });
            // Card 1 is the only one that is both daily and active, and its CardType 4 comes from
            // the nested Card.
            backEnd.Cards.Add(new DtoBranchCard { BranchCode = 7, Card_No = 1, R_S_Type = (short)PermitTypeEnumeration.Daily, Sys_Active = true, Card = new DtoCard { CardType = 4 } });
            // Card 2 is daily but inactive, and card 3 below is active but hourly, so neither may
            // be listed.
            backEnd.Cards.Add(new DtoBranchCard { BranchCode = 8, Card_No = 2, R_S_Type = (short)PermitTypeEnumeration.Daily, Sys_Active = false });
            backEnd.Cards.Add(new DtoBranchCard { BranchCode = 8, Card_No = 3, R_S_Type = (short)PermitTypeEnumeration.Hourly, Sys_Active = true });

            var cards = BackEnd.Read<CardModel[]>(BackEnd.Send(HttpMethod.Get, "api/Request/GetAllActiveDailyCards"));

            Assert.Equal(new[] { "7 1 4" }, cards.Select(c => c.BranchCode + " " + c.Card_No + " " + c.CardType));
        }

        [Fact]
        public void DataFileIsLookedUpAtThePersianDateAndTimeAskedForWithinTheTolerance()
        {
            var backEnd = Start();
            backEnd.DataFiles.Add(new DateTime(2024, 3, 20, 8, 10, 0), new DtoDataFile { Emp_No = 12, Date = 14030101, Time = 810 });

            // The record is at 8:10 (Time 810). Asked at 8000, a tolerance of 15 reaches it and
            // one of 5 does not, so the gap lies between them. The query key is spelled telorance.
            var found = BackEnd.Read<DataFileModel>(BackEnd.Send(HttpMethod.Get, "api/Request/CheckDataFileExistance?employeeNumber=12&date=14030101&time=8000&telorance=15"));
            var missed = BackEnd.Read<DataFileModel>(BackEnd.Send(HttpMethod.Get, "api/Request/CheckDataFileExistance?employeeNumber=12&date=14030101&time=8000&telorance=5"));

            Assert.Equal(810, found.Time);
            // No record within the tolerance reads back as null rather than as a failure status.
            Assert.Null(missed);
        }

        [Fact]
        public void AttendanceIsSavedAndRemovedByEmployeeDateAndTime()
        {
            var backEnd = Start();
            backEnd.DataFiles.Add(new DateTime(2024, 3, 20, 8, 0, 0), new DtoDataFile { Emp_No = 12, Date = 14030101, Time = 800 });

            // The saved attendance reaches the log with its status and a duration of 0.
            Assert.Equal(HttpStatusCode.OK, BackEnd.Send(HttpMethod.Post, "api/Request/SaveAttendance", new { EmployeeNumber = 12, Date = 14030102, Time = 900, Status = 2 }).StatusCode);
            // Removal deletes the 8:00 record but writes nothing to the log, so the log holds only
            // the save.
            Assert.Equal(HttpStatusCode.OK, BackEnd.Send(HttpMethod.Post, "api/Request/RemoveAttendance", new { EmployeeNumber = 12, Date = 14030101, Time = 800 }).StatusCode);

            Assert.Equal(new[] { "save 12 14030102 900 2 0" }, backEnd.Log);
            Assert.Empty(backEnd.DataFiles);
        }

        [Fact]
        public void HourlyRequestSetsStatusAndDurationOnTheNearestRecordOrIsRefusedWhenThereIsNone()
        {
            var backEnd = Start();
            backEnd.DataFiles.Add(new DateTime(2024, 3, 20, 10, 2, 0), new DtoDataFile { Emp_No = 12, Date = 14030101, Time = 1002 });

            // The record at 1002 lies within a tolerance of 5 of the asked 10000, so it takes
            // status 6 and duration 90.
            var saved = BackEnd.Send(HttpMethod.Post, "api/Request/SaveHourlyRequest", new { EmployeeNumber = 12, Date = 14030101, Time = 10000, Tolerance = 5, Status = 6, Duration = 90 });
            // No record lies within 5 of 12000, so this request is refused as a 204 naming
            // CouldNotFind.
            var refused = BackEnd.Send(HttpMethod.Post, "api/Request/SaveHourlyRequest", new { EmployeeNumber = 12, Date = 14030101, Time = 12000, Tolerance = 5, Status = 6, Duration = 90 });

            Assert.Equal(HttpStatusCode.OK, saved.StatusCode);
            // The log shows the record's own time, 1002, not the time asked for.
            Assert.Equal(new[] { "save 12 14030101 1002 6 90" }, backEnd.Log);
            Assert.Contains("CouldNotFind", Failure(refused));
        }

        // The leave balance at a date, asked through the client's Kardex operation: an employee the
        // back end holds no balance for is refused. (A found balance's texts read the hidden leave
        // constants, see README 014.)
        [Fact]
        public void RemainingLeaveOfAnEmployeeWithNoBalanceIsRefused()
        {
            // Employee 12 exists, but no Kardex balance is added for him.
            Start();

            var unknown = BackEnd.Send(HttpMethod.Get, "api/Request/GetRemainKardexAtDateByNationalCode?nationalCode=0012345678&date=14030101");

            Assert.Contains("CouldNotFind", Failure(unknown));
        }

        [Fact]
        public void KardexSummaryOfTheIntervalIsFoundByNationalCodeOrRefused()
        {
            var backEnd = Start();
            backEnd.Kardex.Add(new DtoKardexSummaryInformation { Emp_No = 12, InitialRemain = 30 });

            var summary = BackEnd.Read<KardexSummaryInfoModel>(BackEnd.Send(HttpMethod.Get, "api/Request/GetKardexSummaryInfoByNationalCode?nationalCode=0012345678&startDate=14030101&endDate=14030115"));
            // National code 99 belongs to no employee.
            var unknown = BackEnd.Send(HttpMethod.Get, "api/Request/GetKardexSummaryInfoByNationalCode?nationalCode=99&startDate=14030101&endDate=14030115");

            // InitialRemain comes from the stored summary, while StartDateRemain and EndDateRemain
            // come back equal to the startDate and endDate asked for.
            Assert.Equal(new[] { 12, 30, 14030101, 14030115 }, new[] { summary.EmployeeNumber, summary.InitialRemain, summary.StartDateRemain, summary.EndDateRemain });
            Assert.Contains("CouldNotFind", Failure(unknown));
        }

        [Fact]
        public void DailyRequestIsSavedAndReadBackOrRefusedWithoutEndDate()
        {
            var backEnd = Start();

            // RefNumber 1 is assigned by the back end on the first save, and the saved request is
            // returned as the model.
            var saved = BackEnd.Read<MorMamModel>(BackEnd.Send(HttpMethod.Post, "api/Request/SaveDailyRequest", new { EmployeeNumber = 12, Type = 11, StartDate = 14030101, EndDate = 14030103, Description = "سفر" }));
            // Without EndDate the save fails as UnknownException, and Single below shows that
            // nothing more was stored.
            var noEnd = BackEnd.Send(HttpMethod.Post, "api/Request/SaveDailyRequest", new { EmployeeNumber = 12, Type = 11, StartDate = 14030105 });

            Assert.Equal("1 12 14030101 14030103 سفر", saved.RefNumber + " " + saved.EmployeeNumber + " " + saved.StartDate + " " + saved.EndDate + " " + saved.Description);
            Assert.Contains("UnknownException", Failure(noEnd));
            Assert.Single(backEnd.MorMams);
        }

        [Fact]
        public void DailyRequestsOverlappingTheIntervalAreListed()
        {
            var backEnd = Start();
            // Request 1 starts before the interval but ends inside it, so it is listed. Request 2
            // starts after 14030105, so it is not.
            backEnd.MorMams.Add(new DtoMor_Mam { RefNumber = 1, Emp_No = 12, S_Date = 14021228, E_Date = 14030102 });
            backEnd.MorMams.Add(new DtoMor_Mam { RefNumber = 2, Emp_No = 12, S_Date = 14030110, E_Date = 14030110 });

            var dailies = BackEnd.Read<MorMamModel[]>(BackEnd.Send(HttpMethod.Get, "api/Request/GetDailyInInterval?employeeNumber=12&startDate=14030101&endDate=14030105"));

            Assert.Equal(new[] { 1L }, dailies.Select(d => d.RefNumber));
        }

        [Fact]
        public void AnnulDeletesOnlyTheEmployeesRequestOfThatStartDate()
        {
            var backEnd = Start();
            backEnd.MorMams.Add(new DtoMor_Mam { RefNumber = 5, Emp_No = 12, S_Date = 14030101 });

            // RefNumber and employee match but the start date does not, so the request is refused
            // and the record stays.
            var wrongDate = BackEnd.Send(HttpMethod.Post, "api/Request/AnnulDailyRequest", new { RefNumber = 5, EmployeeNumber = 12, StartDate = 14030102 });
            Assert.Contains("CouldNotFind", Failure(wrongDate));
            Assert.Single(backEnd.MorMams);

            Assert.Equal(HttpStatusCode.OK, BackEnd.Send(HttpMethod.Post, "api/Request/AnnulDailyRequest", new { RefNumber = 5, EmployeeNumber = 12, StartDate = 14030101 }).StatusCode);
            Assert.Empty(backEnd.MorMams);
        }

        [Fact]
        public void OverIsSavedAndListedInItsInterval()
        {
            var backEnd = Start();

            // The saved over must be read back by the interval query, and not only show up in the
            // log.
            Assert.Equal(HttpStatusCode.OK, BackEnd.Send(HttpMethod.Post, "api/Request/SaveOver", new { EmployeeNumber = 12, OverDate = 14030102, OverTime = 2000 }).StatusCode);
            var overs = BackEnd.Read<OverModel[]>(BackEnd.Send(HttpMethod.Get, "api/Request/GetOverInInterval?employeeNumber=12&startDate=14030101&endDate=14030105"));

            Assert.Equal(new[] { "12 14030102 2000" }, overs.Select(o => o.EmployeeNumber + " " + o.OverDate + " " + o.OverTime));
        }
    }
}
