/*
 * Builds a single-employee karkard result for a Persian-date range by running a calculation engine
 * for that one employee and reshaping its output into a DtoNewCalculationOneEmployeeKarkard. It
 * first looks up the employee summary as of the end date and loads the cards of that employee's
 * branch. It then takes one of two parallel paths: EmployeeCalculationProcessor for non-hourly
 * employees, or HourlyCalculationProcessor for hourly ones. Each path either returns only error
 * flags when the engine reports its spec not met, or fills period totals, one value item per card
 * column found in the table from BuildCalculationTable, and one day-info entry per day index. When
 * the engine yields no result, the method returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Data.Repositories;
using Dalnoro.Data.Shared;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using MD.PersianDateTime;
using Singletons;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewCalculationEngineComponent : NewBaseComponent
    {

         /// <summary>
         /// Throws InputParameterValidationException when no employee summary is found for
         /// employeeNumber as of endDatePersian. Returns null when the chosen engine produces no
         /// result. Every helper component and processor here is built from this component's own
         /// repository factories and shared parameters, so they all work against the same data
         /// context.
         /// </summary>
         public DtoNewCalculationOneEmployeeKarkard SingleEmployeeKarkard(long employeeNumber,
            PersianDateTime startDatePersian,
            PersianDateTime endDatePersian)
        {
            // Stays null unless an engine result exists, so callers must handle a null return as
            // well as a flags-only result.
            DtoNewCalculationOneEmployeeKarkard returnValue = null;
            NewDalnoroEmployeeComponent dbKarEmployee = new NewDalnoroEmployeeComponent(this.DalnoroRepoFactory(),
                this.SharedRepoFactory(),
                this.SharedParameter());
            NewCardComponent dbCard = new NewCardComponent(this.DalnoroRepoFactory(),
                this.SharedRepoFactory(),
                this.SharedParameter());
            // GetLogEmployeeSummaries takes a list of numbers, so the single number is wrapped in
            // one. FirstOrDefault keeps the first summary, taken as of endDatePersian, so the
            // branch and the IsHourly flag are those in force at the end of the period.
            List<long> details = new List<long>();
            details.Add(employeeNumber);
            var dbEmployee =
                dbKarEmployee.GetLogEmployeeSummaries(details, endDatePersian)
                    .FirstOrDefault();

            if (dbEmployee == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.Failed,
                    String.Format("", employeeNumber));
            }
            // ToList materializes the branch cards once because the list is scanned several times
            // below: two Any checks, the card loop and BuildCalculationTable.
            var dbCards = dbCard.SearchBranchCardsByBranchAndNumbers(dbEmployee.BranchCode,
                null).ToList();

            // Only the hourly path assigns this; the daily path reports CostCenterId as 0.
            int? costCenterId = null;

            // IsHourly selects the engine. Both branches end with the same result shape but fill
            // different fields.
            if (!dbEmployee.IsHourly)
            {
                // Arguments are positional, so their order must match the constructor. Apart from
                // the counts, flags and null, this sets a Calculation save process and a Normal
                // load type.
                NewCalculationEngineConfiguration engineConfiguration = new NewCalculationEngineConfiguration(
                    0,
                    0,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    CalculationSaveProcessEumeration.Calculation,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    null,
                    false,
                    CalculationLoadTypeEumeration.Normal,
                    false);

                IDalnoroRepositoryFactory fDalnoroR = this.DalnoroRepoFactory();
                ISharedRepositoryFactory fSharedR = this.SharedRepoFactory();
                SharedParameters fSharedPr = this.SharedParameter();
                var karkardEmployees = new List<long>();
                karkardEmployees.Add(dbEmployee.NumberOfEmployee);

                // The processor is given a one-element employee list, so FirstOrDefault takes that
                // employee's result. If the engine returns nothing, returnValue stays null.
                var lastWorkSpec =
                    new EmployeeCalculationProcessor(fDalnoroR, fSharedR, fSharedPr,
                        karkardEmployees,
                        startDatePersian,
                        endDatePersian,
                        engineConfiguration).ProcessCalculation().FirstOrDefault();

                if (lastWorkSpec != null)
                {
                    // When the spec is not met, only SpecMet is filled, from
                    // CollectErrorsAndFlags. DailyItems, Karkarkards and the totals stay unset.
                    if (lastWorkSpec.SpecNotMet)
                    {
                        returnValue = new DtoNewCalculationOneEmployeeKarkard();
                        returnValue.SpecMet = CollectErrorsAndFlags(lastWorkSpec);
                    }
                    else
                    {
                        returnValue = new DtoNewCalculationOneEmployeeKarkard();
                        // Sized to the number of day indexes so the day loop below can fill each
                        // slot by position.
                        returnValue.DailyItems = new DtoNewCalculationOneEmployeeKarkardDayInfo[lastWorkSpec.DayIndexes.Length];
                        returnValue.PreDayWorkHours = lastWorkSpec.PreDayWorkHours;
                        returnValue.PreDayLeftWorkHours = lastWorkSpec.PreDayLeftWorkHours;
                        returnValue.PreDayOvertimeHours = lastWorkSpec.PreDayOvertimeHours;
                        returnValue.PreDayShiftHours = lastWorkSpec.PreDayShiftHours;
                        returnValue.VacationDayHours = lastWorkSpec.Vacation.VacationDayHours;
                        returnValue.VacationDayWorkHours = lastWorkSpec.Vacation.VacationDayWorkHours;
                        returnValue.BeginCartabl = lastWorkSpec.Summary.BeginningCartabl;
                        returnValue.Tanakhor = lastWorkSpec.Summary.Tanakhor;
                        returnValue.TotalLeftWorkHours = lastWorkSpec.Summary.TotalLeftWorkHours;
                        returnValue.MoratabTotaal = lastWorkSpec.Summary.MoratabTotaal;
                        returnValue.JobEndHour = lastWorkSpec.Summary.JobEndHour;
                        // Fields the daily engine does not supply are set to 0 here; LeftWorkType,
                        // LeftWorkGroup, CostCenterId, PreDayMatlub and LeftWork2Hourly get real
                        // values only in the hourly path.
                        returnValue.JobBeginHour = 0;
                        returnValue.CalculationHourlyType = lastWorkSpec.CalculationHourlyType.TranslatedValue();
                        returnValue.EndCartable = lastWorkSpec.Summary.EndingCartabl;
                        returnValue.LeftWork1Hourly = lastWorkSpec.Summary.LeftWork1Hourly;
                        returnValue.WorkSpecFutureDays = lastWorkSpec.Summary.WorkSpecFutureDays;
                        returnValue.LeftWorkType = 0;
                        returnValue.LeftWorkGroup = 0;
                        returnValue.CostCenterId = 0;
                        returnValue.PreDayMatlub = 0;
                        returnValue.LeftWork2Hourly = 0;
                        returnValue.AllSpecs = lastWorkSpec.AllSpecs.ToList();
                        returnValue.NotificationDelayCount = lastWorkSpec.Summary.NotificationDelayCount;

                        // Computed once before the day loop. hasTypeCard decides whether
                        // CartableAtEnd carries item.CartablEnd, and hasOtherTypeCard decides
                        // whether ShMandeGHKarkard carries item.ShHoursBefore; otherwise each is
                        // 0.
                        var hasTypeCard = dbCards.Any(IsBranchCardOfType);
                        var hasOtherTypeCard = dbCards.Any(IsBranchCardOfOtherType);

                        List<NewCalculationEmployeeWorkData> dataList = new List<NewCalculationEmployeeWorkData>();
                        dataList.Add(lastWorkSpec);
                        // Only one employee's data goes in, so row 0 is read as this employee's
                        // row. The table's columns are matched below by names built from card
                        // numbers.
                        var dt = BuildCalculationTable(dataList, dbCards);
                        var dr = dt.Rows[0];
                        List<DtoNewCalculationOneEmployeeKarkardItem> fullkarkardList = new List<DtoNewCalculationOneEmployeeKarkardItem>();
                        foreach (var card in dbCards)
                        {
                            // For card 12 the value column is "CardNumber12", and the R2T column
                            // "R2TCardNumber12" is looked up only when RsType is not Undefined. A
                            // card whose value column is absent from the table gets no item, so
                            // Karkarkards can be shorter than the branch card list.
                            var calCardNumber = string.Format("CardNumber{0}", card.CardNumber);
                            var calR2TCardNumber = String.Empty;
                            if (card.RsType != RsTypeEnumeration.Undefined)
                            {
                                calR2TCardNumber = String.Format("R2TCardNumber{0}", card.CardNumber);
                            }
                            if (dt.Columns.Contains(calCardNumber))
                            {
                                // In this path a null or DBNull cell leaves findValue empty before
                                // ToInt. The hourly path instead substitutes "0".
                                var findValue = String.Empty;

                                var col = dr[calCardNumber];
                                if (col != null && col != DBNull.Value)
                                {
                                    findValue = col.ToString();
                                }
                                var karkardItem = new DtoNewCalculationOneEmployeeKarkardItem();
                                karkardItem.CardNumber = card.CardNumber;
                                karkardItem.Value = findValue.ToInt();
                                // R2TValue is set only when the card has a defined RsType and the
                                // table has its R2T column. A null cell there is read as "0".
                                if (calR2TCardNumber.IsNotNullOrEmpty())
                                {
                                    if (dt.Columns.Contains(calR2TCardNumber))
                                    {
                                        col = dr[calR2TCardNumber];
                                        if (col != null && col != DBNull.Value)
                                        {
                                            findValue = col.ToString();
                                        }
                                        else
                                        {
                                            var nullValue = 0;
                                            findValue = nullValue.ToString();
                                        }
                                        karkardItem.R2TValue = findValue.ToInt();
                                    }
                                }
                                // Only NobatPresent cards carry this value. It is kept as a string
                                // and shared from the single "Peldavia_Prsnt" column, so every such
                                // card gets the same value.
                                if (card.CardKind == NewDalnoroCardKindEumeration.NobatPresent)
                                {
                                    // When the column is missing, NobatPresentValue is left unset.
                                    var nobatPresentColumn = "Peldavia_Prsnt";
                                    if (dt.Columns.Contains(nobatPresentColumn))
                                    {
                                        col = dr[nobatPresentColumn];
                                        if (col != null && col != DBNull.Value)
                                        {
                                            findValue = col.ToString();
                                        }
                                        else
                                        {
                                            var nullValue = 0;
                                            findValue = nullValue.ToString();
                                        }
                                        karkardItem.NobatPresentValue = findValue;
                                    }
                                }
                                fullkarkardList.Add(karkardItem);
                            }
                        }
                        returnValue.Karkarkards = fullkarkardList.ToArray();

                        // index is the slot in DailyItems, while dayIndex is the key passed to
                        // GetDayRelatedData. The two are not assumed to be equal.
                        var dayIndexes = lastWorkSpec.DayIndexes;
                        for (int index = 0; index < dayIndexes.Length; index++)
                        {
                            var dayIndex = dayIndexes[index];
                            var dayData = lastWorkSpec.GetDayRelatedData(dayIndex);
                            // A day without final work parameters still gets an entry, built from
                            // a default-constructed parameters object instead of being skipped.
                            var item = dayData.DailyWorkParameterFinal ?? new NewCalculationDailyWorkParameterFinal();
                            // ShiftCode is null when the day has no shift. IsHoli comes from
                            // GetDayStatusValue, and DataFiles comes from MapWorkDataFiles over
                            // the day's work data files.
                            var dailyDayInfo = new DtoNewCalculationOneEmployeeKarkardDayInfo
                            {
                                WorkDayShamsi = dayData.PersianDate.ToShortDateString(),
                                ShiftHours = item.ShiftHours,
                                BeginJob = item.BeginJob,
                                EndJob = item.EndJob,
                                ShMandehRoozeGbl = item.ShHoursAfter,
                                CartableAtFirst = item.Cartabl,
                                ShiftCode = dayData.Shift == null
                                    ? (int?)null
                                    : (int)dayData.Shift.Code,
                                ForceKarkard = item.ForceKarkard,
                                WorkHours = item.TotalWorkHours,
                                LeftWork = item.LeftWork,
                                ShMandeGHKarkard = hasOtherTypeCard ? item.ShHoursBefore : 0,
                                CartableAtEnd = hasTypeCard ? item.CartablEnd : 0,
                                IsHoli = GetDayStatusValue(dayData),
                                ArtificialCartable = dayData.ArtificialCartable,
                                Description = dayData.Description,
                                Remark = dayData.Remark,
                                DataFiles = MapWorkDataFiles(dayData.WorkDataFiles),
                                DayState = GetCalculationDayState(dayData),
                            };
                            returnValue.DailyItems[index] = dailyDayInfo;
                        }
                    }
                }
            }
            else
            {
                // The hourly engine takes a shorter positional argument list with the same
                // Calculation save process and Normal load type.
                NewCalculationHourlyEngineConfiguration engineHourlyConfiguration =
                   new NewCalculationHourlyEngineConfiguration(
                       0,
                       false,
                       false,
                       false,
                       CalculationSaveProcessEumeration.Calculation,
                       false,
                       false,
                       null,
                       false,
                       false,
                       CalculationLoadTypeEumeration.Normal,
                       false);

                IDalnoroRepositoryFactory fDalnoroR1 = this.DalnoroRepoFactory();
                ISharedRepositoryFactory fSharedR1 = this.SharedRepoFactory();
                SharedParameters fSharedPr1 = this.SharedParameter();
                var karkardEmployees1 = new List<long>();
                karkardEmployees1.Add(dbEmployee.NumberOfEmployee);

                // As in the daily path, a one-employee list goes in and FirstOrDefault takes its
                // result. A null result leaves returnValue null.
                var hourlyLastWorkSpec =
                    new HourlyCalculationProcessor(fDalnoroR1, fSharedR1, fSharedPr1,
                        karkardEmployees1,
                        startDatePersian,
                        endDatePersian,
                        engineHourlyConfiguration).CalculateHourlyWorkData().FirstOrDefault();

                if (hourlyLastWorkSpec != null)
                {
                    if (hourlyLastWorkSpec.SpecNotMet)
                    {
                        returnValue = new DtoNewCalculationOneEmployeeKarkard();
                        // The hourly result is turned into flags with BuildErrorsAndFlags rather
                        // than CollectErrorsAndFlags; the rest of the DTO stays unset.
                        returnValue.SpecMet = BuildErrorsAndFlags(hourlyLastWorkSpec);
                    }
                    else
                    {

                        // costCenterIdInt starts at 626 and is replaced by the first work day's
                        // CostCenterId only when that has a value. The nullable copy is also kept
                        // in costCenterId.
                        int costCenterIdInt = 626;
                        costCenterId = hourlyLastWorkSpec.firstWorkDay.CostCenterId;
                        if (costCenterId.HasValue)
                        {
                            costCenterId = hourlyLastWorkSpec.firstWorkDay.CostCenterId;
                            costCenterIdInt = costCenterId.Value;
                        }

                        returnValue = new DtoNewCalculationOneEmployeeKarkard();
                        returnValue.DailyItems = new DtoNewCalculationOneEmployeeKarkardDayInfo[hourlyLastWorkSpec.DayIndexes.Length];
                        // Pre-day, cartable, delay and total fields are fixed at 0 in the hourly
                        // path. Vacation, left-work, cost-center and PreDayMatlub values come from
                        // the hourly result. AllSpecs, WorkSpecFutureDays and
                        // NotificationDelayCount are not set here.
                        returnValue.PreDayWorkHours = (short)0;
                        returnValue.PreDayLeftWorkHours = 0;
                        returnValue.PreDayOvertimeHours = 0;
                        returnValue.PreDayShiftHours = 0;
                        returnValue.VacationDayHours = hourlyLastWorkSpec.Vacation.VacationDayHours;
                        returnValue.VacationDayWorkHours = hourlyLastWorkSpec.Vacation.VacationDayWorkHours;
                        returnValue.BeginCartabl = 0;
                        returnValue.Tanakhor = 0;
                        returnValue.TotalLeftWorkHours = 0;
                        returnValue.MoratabTotaal = 0;
                        returnValue.JobBeginHour = 0;
                        returnValue.JobEndHour = 0;
                        returnValue.CalculationHourlyType = hourlyLastWorkSpec.CalculationHourlyType.TranslatedValue();
                        returnValue.EndCartable = 0;
                        returnValue.LeftWork1Hourly = hourlyLastWorkSpec.LeftWork.LeftWork1Hourly;
                        returnValue.LeftWorkType = hourlyLastWorkSpec.LeftWorkType;
                        returnValue.LeftWorkGroup = hourlyLastWorkSpec.LeftWork.LeftWorkGroup;
                        returnValue.CostCenterId = costCenterIdInt;
                        returnValue.PreDayMatlub = hourlyLastWorkSpec.firstWorkDay.PreDayMatlub;
                        returnValue.LeftWork2Hourly = hourlyLastWorkSpec.LeftWork.LeftWork2Hourly;

                        List<NewCalculationHourlyEmployeeWorkData> hourlydataList = new List<NewCalculationHourlyEmployeeWorkData>();
                        hourlydataList.Add(hourlyLastWorkSpec);
                        // The hourly overload of BuildCalculationTable again yields a single row
                        // for this employee.
                        var dt = BuildCalculationTable(hourlydataList, dbCards);
                        var dr = dt.Rows[0];
                        List<DtoNewCalculationOneEmployeeKarkardItem> fullkarkardList = new List<DtoNewCalculationOneEmployeeKarkardItem>();
                        foreach (var card in dbCards)
                        {
                            var calCardNumber = string.Format("CardNumber{0}", card.CardNumber);
                            var calR2TCardNumber = String.Empty;
                            if (card.RsType != RsTypeEnumeration.Undefined)
                            {
                                calR2TCardNumber = String.Format("R2TCardNumber{0}", card.CardNumber);
                            }
                            if (dt.Columns.Contains(calCardNumber))
                            {
                                // Unlike the daily path, a null or DBNull cell becomes "0" before
                                // conversion, so Value is built from "0" in that case.
                                string findValue;

                                var col = dr[calCardNumber];
                                if (col != null && col != DBNull.Value)
                                {
                                    findValue = col.ToString();
                                }
                                else
                                {
                                    var nullValue = 0;
                                    findValue = nullValue.ToString();
                                }
                                var karkardItem = new DtoNewCalculationOneEmployeeKarkardItem();
                                karkardItem.CardNumber = card.CardNumber;
                                karkardItem.Value = findValue.ToInt();
                                // The R2T handling matches the daily path. There is no
                                // NobatPresent lookup in this path, so NobatPresentValue stays
                                // unset for hourly employees.
                                if (calR2TCardNumber.IsNotNullOrEmpty())
                                {
                                    if (dt.Columns.Contains(calR2TCardNumber))
                                    {
                                        col = dr[calR2TCardNumber];
                                        if (col != null && col != DBNull.Value)
                                        {
                                            findValue = col.ToString();
                                        }
                                        else
                                        {
                                            var nullValue = 0;
                                            findValue = nullValue.ToString();
                                        }
                                        karkardItem.R2TValue = findValue.ToInt();
                                    }
                                }
                                fullkarkardList.Add(karkardItem);
                            }
                        }
                        returnValue.Karkarkards = fullkarkardList.ToArray();

                        // The same positional fill as the daily loop: index picks the array slot
                        // and dayIndex picks the day data.
                        var dayIndexes = hourlyLastWorkSpec.DayIndexes;
                        for (int index = 0; index < dayIndexes.Length; index++)
                        {
                            var dayIndex = dayIndexes[index];
                            var dayData = hourlyLastWorkSpec.GetDayRelatedData(dayIndex);
                            // Falls back to a default-constructed hourly parameters object, so
                            // every day index still yields an entry.
                            var item = dayData.HourlyDailyWorkParameterFinal ?? new NewCalculationHourlyDailyWorkParameterFinal();
                            // Hourly days report 0 for ShiftHours, BeginJob, ShMandehRoozeGbl,
                            // CartableAtFirst and IsHoli. ForceKarkard carries
                            // BusinessOvertimHours, and DataFiles comes from
                            // MapCalculationDataFiles. Remark, LeftWork, ShMandeGHKarkard and
                            // CartableAtEnd are not set.
                            var dailyDayInfo = new DtoNewCalculationOneEmployeeKarkardDayInfo
                            {
                                WorkDayShamsi = dayData.PersianDate.ToShortDateString(),
                                DayState = GetCalculationDayState(dayData),
                                ShiftHours = 0,
                                BeginJob = 0,
                                EndJob = item.EndJob,
                                ShMandehRoozeGbl = 0,
                                CartableAtFirst = 0,
                                ShiftCode = dayData.Shift == null
                                    ? (int?)null
                                    : (int)dayData.Shift.Code,
                                ForceKarkard = item.BusinessOvertimHours,
                                WorkHours = item.WorkHours,
                                IsHoli = (short)0,
                                DataFiles = MapCalculationDataFiles(dayData.DataFiles),
                                ArtificialCartable = dayData.ArtificialCartable,
                                Description = dayData.Description,
                            };
                            returnValue.DailyItems[index] = dailyDayInfo;
                        }
                    }
                }
            }
            // Three outcomes reach this point: null when the engine had no result, a flags-only
            // DTO when the spec was not met, or a fully populated DTO.
            return returnValue;
        }
    }
}
