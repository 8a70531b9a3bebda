using System;
using System.Collections.Generic;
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
    /// Every test in this collection sets the static ActiveServices, so the tests must not run in
    /// parallel.
    /// </summary>
    [Collection("ActiveServices")]
    public class SelfControllerTests
    {
        [Fact]
        public void DataFilesOfTheIntervalComeForTheNamedEmployeesOrForAllWhenNoneAreNamed()
        {
            SettingAndConfigurationProvider.ActiveServices = ServiceTypeEnumeration.SelfService;
            var backEnd = BackEnd.Start();
            backEnd.Employees.AddRange(new[] { new DtoEmployee { Emp_No = 12 }, new DtoEmployee { Emp_No = 14 } });
            backEnd.DataFiles.Add(new DateTime(2024, 3, 20, 8, 0, 0), new DtoDataFile { Emp_No = 12, Date = 14030101, Time = 800 });
            backEnd.DataFiles.Add(new DateTime(2024, 3, 20, 8, 5, 0), new DtoDataFile { Emp_No = 14, Date = 14030101, Time = 805 });
            backEnd.DataFiles.Add(new DateTime(2024, 3, 22, 8, 0, 0), new DtoDataFile { Emp_No = 12, Date = 14030103, Time = 800 });

            // The record of 22 March falls outside the 20 to 21 March interval, and naming
            // employee 14 filters out 12.
            var named = BackEnd.Read<DataFileModel[]>(BackEnd.Send(HttpMethod.Post, "api/Self/DataFilesInInterval", new { EmployeeNumbers = new[] { 14 }, StartDate = "2024-03-20T00:00:00", EndDate = "2024-03-21T00:00:00" }));
            // With no EmployeeNumbers every employee is included, and the files come back ordered
            // 12 then 14.
            var all = BackEnd.Read<DataFileModel[]>(BackEnd.Send(HttpMethod.Post, "api/Self/DataFilesInInterval", new { StartDate = "2024-03-20T00:00:00", EndDate = "2024-03-21T00:00:00" }));

            Assert.Equal(new[] { "14 805" }, Array.ConvertAll(named, d => d.EmployeeNumber + " " + d.Time));
            Assert.Equal(new[] { "12 800", "14 805" }, Array.ConvertAll(all, d => d.EmployeeNumber + " " + d.Time));
        }

        [Fact]
        public void ShiftOfTheDayIsGivenOnlyForEmployeesWhoseDayHasNoErrors()
        {
            SettingAndConfigurationProvider.ActiveServices = ServiceTypeEnumeration.SelfService;
            var backEnd = BackEnd.Start();
            var day = new DateTime(2024, 3, 20);
            backEnd.WorkPrograms.Add(new DtoEmployeeWorkDataSummaryInfo { Emp_No = 12, DailyInformation = new[] { new DtoEmployeeWorkDataDaySummaryInfo { Date = day, Shift_No = 2, StartTime = 8000, EndTime = 16000, AddedDay = 0 } } });
            // Employee 14's day carries an error, so no shift is given for him.
            backEnd.WorkPrograms.Add(new DtoEmployeeWorkDataSummaryInfo { Emp_No = 14, DailyInformation = new[] { new DtoEmployeeWorkDataDaySummaryInfo { Date = day, Shift_No = 3, Errors = new[] { OperationResultStatus.CouldNotFind } } } });
            // Employee 16 has a shift only on the following day, so the asked date yields nothing
            // for him.
            backEnd.WorkPrograms.Add(new DtoEmployeeWorkDataSummaryInfo { Emp_No = 16, DailyInformation = new[] { new DtoEmployeeWorkDataDaySummaryInfo { Date = day.AddDays(1), Shift_No = 4 } } });

            var shifts = BackEnd.Read<PersonelShiftInDateModel[]>(BackEnd.Send(HttpMethod.Post, "api/Self/GetShiftInInterval", new { EmployeeNumbers = new[] { 12, 14, 16 }, Date = day }));

            Assert.Single(shifts);
            Assert.Equal(new[] { 12, 2, 8000, 16000 }, new[] { shifts[0].EmployeeNumber, shifts[0].ShiftNumber, shifts[0].StartTime, shifts[0].EndTime });
        }

        [Fact]
        public void IoControlAnswersForEachAskedEmployee()
        {
            SettingAndConfigurationProvider.ActiveServices = ServiceTypeEnumeration.SelfService;
            var backEnd = BackEnd.Start();
            backEnd.Employees.Add(new DtoEmployee { Emp_No = 12 });

            // Employee 99 is not held, yet he still gets an answer, with Result False.
            var results = BackEnd.Read<DtoIoControlResult[]>(BackEnd.Send(HttpMethod.Post, "api/Self/IoControl", new { EmployeeNumbers = new[] { 12, 99 }, IoControl = 2 }));

            Assert.Equal(new[] { "12 True", "99 False" }, Array.ConvertAll(results, r => r.Emp_No + " " + r.Result));
        }
    }
}
