/*
 * Builds a DtoCalculationOneEmployeeKarkard for one employee over a Persian date range by running
 * the calculation engine with CalculationSaveProcessEumeration.NonChangingProcess and flattening
 * its output into a report. The method first loads the employee's summary record and branch cards.
 * It then tries the daily CalculationWorker, and only when that yields no work data does it fall
 * back to HourlyCalculationProcessor2. Both paths have the same shape: a fired-employee short cut
 * that returns only errors and flags; header fields copied from the summary record and work data;
 * per-card remaining point counts read from a DataTable built by BuildCalculationDataTable; and
 * one day entry per data code. Each component is disposed by a using block, including on the early
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Transactions;
using Dalnoro.SharedConcepts.Dto;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Data.Entity;
using ServiceShared;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.Business.Shared;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using System.ServiceModel;
using Dalnoro.Common;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Newtonsoft.Json;
using Singletons;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class CalculationEngineComponent : BaseComponent
    {
        /// <summary>
        /// Returns the report for employeeNumber between startDatePersian and endDatePersian.
        /// Throws a fault with EmployeeInformationNotFound when no summary record is found for that
        /// number. If neither engine produces work data, the blank DTO created first is returned,
        /// so callers must handle a result with no header, card items or day entries filled.
        /// </summary>
        public DtoCalculationOneEmployeeKarkard SingleEmployeeKarkard(int employeeNumber,
            PersianDateTime startDatePersian, PersianDateTime endDatePersian)
        {
            // This fallback result is returned as-is only when both the daily and the hourly
            // engine yield no work data for the employee.
            var returnValue = new DtoCalculationOneEmployeeKarkard();
            EmployeeComponent employeeComponent = new EmployeeComponent(DbConnection, SharedParameter);
            // The using block disposes employeeComponent on every exit, including the early
            // returns and the fault thrown below.
            using (employeeComponent)
            {
                // The cache lookup takes a list, so the single number is wrapped in a one-element
                // list.
                List<int> employeeNumberList = new List<int>();
                employeeNumberList.Add(employeeNumber);
                List<EmployeeCache> employeeCacheList =
                    (employeeComponent.GetEmployeeCacheWithEmployeeNumber(employeeNumberList));

                // employeeCardComponent is the same instance as employeeComponent, not a second
                // component, so the same using block disposes it.
                EmployeeComponent employeeCardComponent = employeeComponent;
                // The employee number itself goes into the id list. The summary lookup is queried
                // with endDatePersian, and only the first match is kept.
                List<int> employeeIdList = new List<int>();
                employeeIdList.Add(employeeNumber);
                var viewLogEmployeeSummaryInformation = employeeCardComponent
                    .GetViewLogEmployeeSummaryInformationWithEmployeeIdEmployeeNumber(
                        employeeIdList, endDatePersian).FirstOrDefault();
                // A missing summary record stops the whole calculation. The fault carries
                // EmployeeInformationNotFound and a message that includes the requested employee
                // number.
                if (viewLogEmployeeSummaryInformation == null)
                    throw SystemHelper.CreateFaultException(OperationResultStatus.EmployeeInformationNotFound, string.Format("شماره پرسنلی {0}", employeeNumber));
                var employeeSummaryInformation = viewLogEmployeeSummaryInformation;

                // The branch cards are fetched once here and shared by both the daily and the
                // hourly path below.
                CardComponent kaleeCardComponent = new CardComponent(DbConnection, SharedParameter);
                using (kaleeCardComponent)
                {
                    // Cards are looked up by the summary record's CEMNUM. Each card's BRCRD later
                    // names the DataTable columns read for that card.
                    var tblBranchCardList = kaleeCardComponent
                        .GetLastBranchCardWithEmployeeNumberRange(
                            employeeSummaryInformation.CEMNUM)
                        .ToList();

                    if (employeeSummaryInformation != null)
                    {
                        // Every engine switch is read from a report item: a nonzero item value
                        // turns the flag on and zero turns it off. The save process, the null
                        // organization list and the Both load type are fixed here rather than read
                        // from report items.
                        CalculationEngineConfiguration calculationEngineConfiguration =
                            new CalculationEngineConfiguration(GetRegportItemValue(EmployeeHelpers.CalculationWithDbApproachEmployee) != 0,    //#دریافت پارامتر محاسبه
                                GetRegportItemValue(EmployeeHelpers.InOutBeepAsMaghtah) != 0,    //#دریافت پارامتر ورود و خروج به عنوان مقطع
                                GetRegportItemValue(EmployeeHelpers.ReCalculateLastWeek) != 0,    //#دریافت پارامتر محاسبه هفته آخر
                                GetRegportItemValue(EmployeeHelpers.WeekBeginAsFirstMaghtah) != 0,    //#دریافت پارامتر آغاز هفته به عنوان مقطع اول
                                GetRegportItemValue(EmployeeHelpers.WeekEndAsLastMaghtah) != 0,    //#دریافت پارامتر پایان هفته به عنوان مقطع آخر
                                GetRegportItemValue(EmployeeHelpers.InWeekBeginBeepAsFirstMaghtah) != 0,    //#دریافت پارامتر ورود پس از آغاز هفته به عنوان مقطع
                                GetRegportItemValue(EmployeeHelpers.OutWeekEndBeepAsLastMaghtah) != 0,    //#دریافت پارامتر خروج قبل از پایان هفته به عنوان مقطع
                                GetRegportItemValue(EmployeeHelpers.ReportDayEndAsLastMaghtah) != 0,    //#دریافت پارامتر پایان بازه گزارش به عنوان مقطع
                                CalculationSaveProcessEumeration.NonChangingProcess,    //#دریافت پارامتر پردازشهایی که نیازی به تغییر در دیتابیس ندارند
                                GetRegportItemValue(EmployeeHelpers.WeekEndF1F2Merge) != 0,    //#دریافت پارامتر ادغام اف1 و اف2 در پایان هفته
                                GetRegportItemValue(EmployeeHelpers.BeforeDatesDateMustBeMerg) != 0,    //#دریافت پارامتر ادغام تاریخ های گذشته که می بایست ادغام شوند
                                GetRegportItemValue(EmployeeHelpers.ExtraRestMerge) != 0,    //#دریافت پارامتر ادغام استراحت اضافه
                                GetRegportItemValue(EmployeeHelpers.InMorningExtention) != 0,    //#دریافت پارامتر درنظر گرفتن مبادی صبح به صورت امتداد
                                GetRegportItemValue(EmployeeHelpers.InNightExtention) != 0,    //#دریافت پارامتر درنظر گرفتن مبادی شب به صورت امتداد
                                null,    //#فهرست مقاطع و نواحی سازمان
                                GetRegportItemValue(EmployeeHelpers.WeekEndSumationLastOfTree) != 0,    //#اگر پارامتر جمع پایان هفته و استراحتهای بعد از آن سه تا یا بیشتر از آن بودند, مقطع سازمان پایان هفته به مقطعهای جمع کننده اضافه خواهد شد
                                CalculationLoadTypeEumeration.Both,    //#تعیین اینکه برای بررسی داده ها از بار زمانی سیستم و یا بار زمانی حضور و یا هردو استفاده شود
                                GetRegportItemValue(EmployeeHelpers.AutoDataUpdate) != 0    //#بررسی اینکه در اجرای محاسبات آیا داده های حضور و غیاب و مرخصی و غیره می بایست وارد محاسبات شوند
                                );

                        //#محاسبه عملکرد کارکردی کارمند فقط با دسترسی پایگاه داده
                        CalculationWorker employeeWorkDataDbApproach = new CalculationWorker(
                              DbConnection,
                              SharedParameter,
                              new List<int>() { employeeSummaryInformation.CCLNUM },
                              startDatePersian,
                              endDatePersian,
                              calculationEngineConfiguration);

                        // The worker is given a one-element list holding the summary's CCLNUM, so
                        // only the first entry of its result is read. The using block disposes the
                        // worker before the hourly path can start.
                        using (employeeWorkDataDbApproach)
                        {
                            // FirstOrDefault yields null when RunCalculation returns an empty
                            // sequence, and that null is what sends control on to the hourly
                            // engine.
                            CalculationEmployeeWorkData employeeWorkData = employeeWorkDataDbApproach
                                .RunCalculation().FirstOrDefault();
                            // When the daily engine gives no data, this block is skipped and the
                            // hourly engine below is tried with the same employee and date range.
                            if (employeeWorkData != null)
                            {
                                // For work data flagged CalculateFiredEmployee, the report carries
                                // only the base errors and flags from BuildEmployeeErrorsAndFlags.
                                // No header fields, card items or day entries are filled.
                                if (employeeWorkData.CalculateFiredEmployee)
                                {
                                    var dtoCalculationOneEmployeeKarkard = new DtoCalculationOneEmployeeKarkard();
                                    dtoCalculationOneEmployeeKarkard.DtoCalculationBase = BuildEmployeeErrorsAndFlags(employeeWorkData);
                                    returnValue = dtoCalculationOneEmployeeKarkard;
                                    return returnValue;
                                }

                                DtoCalculationOneEmployeeKarkard dtoCalculationOneEmployeeKarkard_1 = new DtoCalculationOneEmployeeKarkard();
                                // The day array is sized to the number of daily data codes. The
                                // loop below fills slot i from code i, so the day order follows
                                // the code order and every slot gets an entry.
                                dtoCalculationOneEmployeeKarkard_1.DtoCalculationOneEmployeeKarkardDayInfoList = new DtoCalculationOneEmployeeKarkardDayInfo[employeeWorkData.DtoCalculationDailyDataCodesById.Length];
                                // Header fields come from two sources. Number, id, name and dates
                                // come from the engine's work data. Work type, mandatory status,
                                // shift flags, device use, job category, period, month, role,
                                // section and shift come from the summary record read with
                                // endDatePersian.
                                dtoCalculationOneEmployeeKarkard_1.EmployeeNumber = MyHelper.GetValue(employeeWorkData.EmployeeNumber);
                                dtoCalculationOneEmployeeKarkard_1.TargetType = employeeSummaryInformation.CFLGWRK;
                                dtoCalculationOneEmployeeKarkard_1.MandatoryStatus = employeeSummaryInformation.CMANDAT;
                                dtoCalculationOneEmployeeKarkard_1.IgnoreShift = employeeSummaryInformation.CIGRSHF;
                                dtoCalculationOneEmployeeKarkard_1.ShiftWork = employeeSummaryInformation.CSHZM;
                                dtoCalculationOneEmployeeKarkard_1.AttendanceSoftwareUse = employeeSummaryInformation.CFLGUDV;
                                dtoCalculationOneEmployeeKarkard_1.UseDeviceType = employeeSummaryInformation.CSANAUTH;
                                dtoCalculationOneEmployeeKarkard_1.FlagCaseCalculateAbsenceForOff = employeeSummaryInformation.CFLGDAYW;
                                dtoCalculationOneEmployeeKarkard_1.JobCategory = employeeSummaryInformation.CCBELST;
                                dtoCalculationOneEmployeeKarkard_1.Period = employeeSummaryInformation.CSAL;
                                dtoCalculationOneEmployeeKarkard_1.Month = employeeSummaryInformation.CMAH;
                                // Dates come from the engine's DtoCalculationBasicData rather than
                                // from the method's arguments. They are kept both as Persian
                                // values and as Miladi values turned into text with ToString.
                                dtoCalculationOneEmployeeKarkard_1.StartDatePersian = employeeWorkData.DtoCalculationBasicData.SpecifiedStartDatePersian;
                                dtoCalculationOneEmployeeKarkard_1.StartDate = employeeWorkData.DtoCalculationBasicData.SpecifiedStartDateMiladi.ToString();
                                dtoCalculationOneEmployeeKarkard_1.EndDatePersian = employeeWorkData.DtoCalculationBasicData.SpecifiedEndDatePersian;
                                dtoCalculationOneEmployeeKarkard_1.EndDate = employeeWorkData.DtoCalculationBasicData.SpecifiedEndDateMiladi.ToString();
                                dtoCalculationOneEmployeeKarkard_1.PersonelId = employeeWorkData.EmployeeId;
                                dtoCalculationOneEmployeeKarkard_1.PersonelName = employeeWorkData.EmployeeName;
                                dtoCalculationOneEmployeeKarkard_1.PersonelRole = employeeSummaryInformation.CCPORST;
                                dtoCalculationOneEmployeeKarkard_1.PersonelSection = employeeSummaryInformation.CCSECMT;
                                dtoCalculationOneEmployeeKarkard_1.PersonelShift = employeeSummaryInformation.CCSFT;

                                // BuildCalculationDataTable takes a list, so the single work data
                                // is wrapped in one. With one employee the table is expected to
                                // hold one row.
                                List<CalculationEmployeeWorkData> employeeWorkDataList = new List<CalculationEmployeeWorkData>();
                                employeeWorkDataList.Add(employeeWorkData);
                                DataTable calculationDataTable = BuildCalculationDataTable(employeeWorkDataList, tblBranchCardList);
                                // Row 0 is read without a row-count check, so an empty table would
                                // throw here.
                                DataRow calculationDataRow = calculationDataTable.Rows[0];
                                List<DtoCalculationOneEmployeeKarkardItem> dtoCalculationOneEmployeeKarkardItemList = new List<DtoCalculationOneEmployeeKarkardItem>();

                                // Each branch card contributes at most one item. A card whose
                                // CardNumber column is absent from the table produces no item at
                                // all.
                                foreach (var tblBranchCard in tblBranchCardList)
                                {
                                    // Column names are built from the card's BRCRD. For example,
                                    // BRCRD 5 reads column CardNumber5, and when RSTYPE is not 0
                                    // it also reads R2TCardNumber5.
                                    string cardNumberColumnName = string.Format("CardNumber{0}", tblBranchCard.BRCRD);
                                    string r2tCardNumberColumnName = string.Empty;
                                    // An empty R2T column name marks a card with RSTYPE 0. Its R2T
                                    // count is never read and keeps the item's default value.
                                    if (tblBranchCard.RSTYPE != 0)
                                    {
                                        r2tCardNumberColumnName = string.Format("R2TCardNumber{0}", tblBranchCard.BRCRD);
                                    }

                                    if (calculationDataTable.Columns.Contains(cardNumberColumnName))
                                    {
                                        // A null or DBNull cell counts as "0", so an empty cell
                                        // gives RemanderPointCount 0. Any other cell is converted
                                        // through its text.
                                        string cellValue = "0";
                                        object cardNumber = calculationDataRow[cardNumberColumnName];
                                        if (cardNumber != null && cardNumber != DBNull.Value)
                                        {
                                            cellValue = cardNumber.ToString();
                                        }
                                        DtoCalculationOneEmployeeKarkardItem dtoCalculationOneEmployeeKarkardItem = new DtoCalculationOneEmployeeKarkardItem();
                                        dtoCalculationOneEmployeeKarkardItem.CardNumber = tblBranchCard.BRCRD;
                                        // Convert.ToInt32 on the cell text throws if that text is
                                        // not a whole number within int range.
                                        dtoCalculationOneEmployeeKarkardItem.RemanderPointCount = Convert.ToInt32(cellValue);
                                        // The R2T count is read only when the card has an R2T
                                        // column name and that column exists in the table.
                                        // Otherwise R2TRemanderPointCount is left unset.
                                        if (!string.IsNullOrEmpty(r2tCardNumberColumnName))
                                        {
                                            if (calculationDataTable.Columns.Contains(r2tCardNumberColumnName))
                                            {
                                                cardNumber = calculationDataRow[r2tCardNumberColumnName];
                                                string r2tCardNumber;
                                                if (cardNumber == null || cardNumber == DBNull.Value)
                                                {
                                                    r2tCardNumber = "0";
                                                }
                                                else
                                                    r2tCardNumber = cardNumber.ToString();
                                                cellValue = r2tCardNumber;
                                                dtoCalculationOneEmployeeKarkardItem.R2TRemanderPointCount = Convert.ToInt32(cellValue);
                                            }
                                        }

                                        // The shift-count column "Peldavia_Prsnt" is the same column
                                        // for every card and is not indexed by card number. So
                                        // every card of this type gets the same NobatPresent text,
                                        // with "0" when the cell is empty.
                                        if (tblBranchCard.BRTYPE == BranchCardTypeEnumeration.Nobat)
                                        {
                                            string nobatPresentColumnName = "Peldavia_Prsnt";
                                            if (calculationDataTable.Columns.Contains(nobatPresentColumnName))
                                            {
                                                cardNumber = calculationDataRow[nobatPresentColumnName];
                                                string nobatPresent;
                                                if (cardNumber == null || cardNumber == DBNull.Value)
                                                {
                                                    nobatPresent = "0";
                                                }
                                                else
                                                    nobatPresent = cardNumber.ToString();
                                                cellValue = nobatPresent;
                                                // Unlike the point counts, NobatPresent is stored as
                                                // the cell's text and not converted to int.
                                                dtoCalculationOneEmployeeKarkardItem.NobatPresent = cellValue;
                                            }
                                        }
                                        // The item is added only inside the column-exists check,
                                        // so the item list can be shorter than the card list.
                                        dtoCalculationOneEmployeeKarkardItemList.Add(dtoCalculationOneEmployeeKarkardItem);
                                    }
                                }
                                // The card items are copied to an array, so later changes to the
                                // local list do not reach the DTO.
                                dtoCalculationOneEmployeeKarkard_1.DtoCalculationOneEmployeeKarkardItemList = dtoCalculationOneEmployeeKarkardItemList.ToArray();
                                // returnValue now refers to the same object as
                                // dtoCalculationOneEmployeeKarkard_1. The day entries written
                                // through returnValue below therefore land in that object's day
                                // array.
                                returnValue = dtoCalculationOneEmployeeKarkard_1;
                                // The codes are copied to an array and walked by index, so index i
                                // of the codes matches slot i of the day array sized above.
                                int[] dtoCalculationDailyDataCodeList = employeeWorkData.DtoCalculationDailyDataCodesById.ToArray();
                                for (int index = 0; index < dtoCalculationDailyDataCodeList.Length; index++)
                                {
                                    int dtoCalculationDailyDataCode = dtoCalculationDailyDataCodeList[index];

                                    // Each code picks out one day's data from the work data. The
                                    // result is dereferenced straight away, so every code must map
                                    // to a day.
                                    CalculationDayRelatedDataInInterval dailyInformationDataDb = employeeWorkData.ExtractDailyInformationDataDb(dtoCalculationDailyDataCode);
                                    CalculationDailyWorkParameterFinal dailyWorkParameterFinal = dailyInformationDataDb.CalculationDailyWorkParameterFinal ?? new CalculationDailyWorkParameterFinal();

                                    // Day is written as day-month-year with dashes and a
                                    // four-digit year, and DayName stays null when the day has no
                                    // DateDay. Counts go through MyHelper.GetValue and durations
                                    // through the matching DalnoroConceptsHelper method.
                                    // WorkHourInMaghtah fills both WorkingHourInWorkDay and
                                    // DailyWorkHour, and NobatCount fills the per-day
                                    // NobatPresent.
                                    var dayInfo = new DtoCalculationOneEmployeeKarkardDayInfo
                                    {
                                        Day = dailyInformationDataDb.Date.ToString("dd-MM-yyyy"),
                                        DayName = dailyInformationDataDb.DateDay?.Nname,
                                        RequestPoint = MyHelper.GetValue(dailyInformationDataDb.RequestPoint),
                                        EmployeeDailyAbsenceCountFinalEffect = MyHelper.GetValue(dailyInformationDataDb.EmployeeDailyAbsenceCountFinalEffect),
                                        MinorAbsentMinute = MyHelper.GetValue(dailyInformationDataDb.MinorAbsentMinute),
                                        OrganizationalStatus = MyHelper.GetValue(dailyInformationDataDb.OrganizationalStatus),
                                        CauseOfAbsence = MyHelper.GetValue(dailyInformationDataDb.CauseOfAbsence),   //#علت احتساب غیبت
                                        CauseOfAdjustment = DeriveDayState(dailyInformationDataDb),   //#اعمال محاسباتی
                                        WorkingHourInWorkDay = MyHelper.GetValue(dailyInformationDataDb.WorkHourInMaghtah),   //#در روز کاری محاسبه شده است
                                        TotalWorkedDailyMinute = MyHelper.GetValue(dailyInformationDataDb.TotalKarkardMinute),   //#کارکرد مفید روزانه            
                                        TotalDailyDeservedWorkTime = DalnoroConceptsHelper.TotalDailyDeservedWorkTime(dailyInformationDataDb.TotalDailyDeservedWorkTime),
                                        TotalIllegalDedicatedTime = DalnoroConceptsHelper.TotalIllegalDedicatedTime(dailyInformationDataDb.TotalIllegalDedicatedTime),   //#خالص ساعت های خدمت خارج مجاز
                                        CountOfPointWithNotEqualCardNumber = MyHelper.GetValue(dailyInformationDataDb.CountPointLackShift),                   //#تعداد نقاط با کارت متفاوت از کارت شیفت
                                        CountExtraPoint = MyHelper.GetValue(dailyInformationDataDb.CountExtraPoint),                   //#تعداد نقطه ترددی اضافه تر از متغیر شیفت
                                        LackShiftCardCount = MyHelper.GetValue(dailyInformationDataDb.CountLackPoint),                   //#تعداد نقطه ترددی کمتر از متغیر شیفت
                                        WorkedPoint = DalnoroConceptsHelper.WorkedPoint(dailyInformationDataDb.TotalWorkedPoint), //#تعداد نقاط کارکردی در طول روز        
                                        TotalDailyDuration = DalnoroConceptsHelper.TotalHimself(dailyInformationDataDb.TotalHimself),        //#کل زمان کاری             
                                        TotalMissionTimeGoAndBack = DalnoroConceptsHelper.TotalMissionTimeGoAndBack(dailyInformationDataDb.TotalMissionTimeGoAndBack),//#کل زمان ماموریت در طول روز
                                        TotalLeaveTime = DalnoroConceptsHelper.TotalLeaveTime(dailyInformationDataDb.TotalLeaveTime),                   //#کل زمان مرخصی در طول روز
                                        TotalMaghtahminutTime = DalnoroConceptsHelper.TotalMaghtahminutTime(dailyInformationDataDb.TotalMaghtahMinutTime),       //#کل زمان مقطع در طول روز
                                        NobatPresent = MyHelper.GetValue(dailyInformationDataDb.NobatCount),   //#نوبت کاری تعداد
                                        NobatTimeWork = MyHelper.GetValue(dailyInformationDataDb.CountNobatMinute),  //#کارکرد بابت ساعت فعالیت نوبت کاری
                                        AbsenceMinute = MyHelper.GetValue(dailyInformationDataDb.AbsentMinute),   //#تعداد دقیقه غیبت جزئی
                                        TardyMinute = MyHelper.GetValue(dailyInformationDataDb.TardyMinute),   //#تعداد دقیقه تاخیر
                                        DailyWorkHour = MyHelper.GetValue(dailyInformationDataDb.WorkHourInMaghtah),        //#در روزکاری محاسبه شده است
                                        ExtraWorkTime = MyHelper.GetValue(dailyInformationDataDb.OverHourMinute)        //#ساعت اضافه کاری

                                    };
                                    // Writes through returnValue, which is
                                    // dtoCalculationOneEmployeeKarkard_1 at this point.
                                    returnValue.DtoCalculationOneEmployeeKarkardDayInfoList[index] = dayInfo;
                                }
                                // Returning inside the using blocks still disposes the worker, the
                                // card component and the employee component. The hourly engine is
                                // never built on this path.
                                return returnValue;
                            }

                        }
                        // Reached only when the daily worker produced no work data. The hourly
                        // configuration uses a subset of the same report items, read again by new
                        // GetRegportItemValue calls, each turned on by a nonzero value. It keeps
                        // the same fixed save process, null list and Both load type.
                        CalculationHourlyEngineConfiguration calculationHourlyEngineConfiguration = new CalculationHourlyEngineConfiguration(
                            GetRegportItemValue(EmployeeHelpers.CalculationWithDbApproachEmployee) != 0,    //#دریافت پارامتر محاسبه
                            GetRegportItemValue(EmployeeHelpers.ReCalculateLastWeek) != 0,    //#دریافت پارامتر محاسبه هفته آخر
                            GetRegportItemValue(EmployeeHelpers.ReportDayEndAsLastMaghtah) != 0,    //#دریافت پارامتر پایان بازه گزارش به عنوان مقطع
                            CalculationSaveProcessEumeration.NonChangingProcess,    //#دریافت پارامتر پردازشهایی که نیازی به تغییر در دیتابیس ندارند
                            GetRegportItemValue(EmployeeHelpers.WeekEndF1F2Merge) != 0,    //#دریافت پارامتر ادغام اف1 و اف2 در پایان هفته
                            GetRegportItemValue(EmployeeHelpers.BeforeDatesDateMustBeMerg) != 0,    //#دریافت پارامتر ادغام تاریخ های گذشته که می بایست ادغام شوند
                            null,    //#فهرست مقاطع و نواحی سازمان
                            CalculationLoadTypeEumeration.Both,    //#تعیین اینکه برای بررسی داده ها از بار زمانی سیستم و یا بار زمانی حضور و یا هردو استفاده شود
                            GetRegportItemValue(EmployeeHelpers.AutoDataUpdate) != 0    //#بررسی اینکه در اجرای محاسبات آیا داده های حضور و غیاب و مرخصی و غیره می بایست وارد محاسبات شوند
                            );

                        // Runs for the same one-element CCLNUM list and the same date range as the
                        // daily worker.
                        HourlyCalculationProcessor2 calculationHourlyEmployeeWorkDataDbApproach =
                            new HourlyCalculationProcessor2(DbConnection,
                                SharedParameter,
                                new List<int>(){employeeSummaryInformation.CCLNUM},
                                startDatePersian,
                                endDatePersian,
                                calculationHourlyEngineConfiguration);
                        using (calculationHourlyEmployeeWorkDataDbApproach)
                        {
                            // BuildEmployeeWorkData is called here instead of RunCalculation. An
                            // empty result leaves employeeWorkData null and sends the method to
                            // its final return of the blank DTO.
                            CalculationHourlyEmployeeWorkData employeeWorkData = calculationHourlyEmployeeWorkDataDbApproach.BuildEmployeeWorkData()
                                        .FirstOrDefault();
                            if (employeeWorkData != null)
                            {
                                // Same fired-employee short cut as the daily path, but the errors
                                // and flags come from BuildHourlyErrorsAndFlags.
                                if (employeeWorkData.CalculateFiredEmployee)
                                {
                                    DtoCalculationOneEmployeeKarkard dtoCalculationOneEmployeeKarkard = new DtoCalculationOneEmployeeKarkard();
                                    dtoCalculationOneEmployeeKarkard.DtoCalculationBase = BuildHourlyErrorsAndFlags(employeeWorkData);
                                    returnValue = dtoCalculationOneEmployeeKarkard;
                                    return returnValue;
                                }

                                DtoCalculationOneEmployeeKarkard dtoCalculationOneEmployeeKarkard_2 = new DtoCalculationOneEmployeeKarkard();
                                // Sized by the hourly data codes, so each code fills one slot by
                                // index.
                                dtoCalculationOneEmployeeKarkard_2.DtoCalculationOneEmployeeKarkardDayInfoList = new DtoCalculationOneEmployeeKarkardDayInfo[employeeWorkData.DtoCalculationHourlyDataCodesById.Length];
                                dtoCalculationOneEmployeeKarkard_2.EmployeeNumber = MyHelper.GetValue(employeeWorkData.EmployeeNumber);
                                // Unlike the daily path, the hourly header carries the engine's
                                // CardNumber as text and sets the report-level Nobat fields to 0
                                // instead of filling Nobat values per card.
                                dtoCalculationOneEmployeeKarkard_2.CardNumber = employeeWorkData.CardNumber.ToString();
                                dtoCalculationOneEmployeeKarkard_2.NobatPresent = 0;  //#نوبت کاری تعداد
                                dtoCalculationOneEmployeeKarkard_2.NobatTimeWork = 0;  //#کارکرد بابت ساعت فعالیت نوبت کاری
                                dtoCalculationOneEmployeeKarkard_2.TargetType = employeeSummaryInformation.CFLGWRK;
                                dtoCalculationOneEmployeeKarkard_2.MandatoryStatus = employeeSummaryInformation.CMANDAT;
                                dtoCalculationOneEmployeeKarkard_2.IgnoreShift = employeeSummaryInformation.CIGRSHF;
                                dtoCalculationOneEmployeeKarkard_2.ShiftWork = employeeSummaryInformation.CSHZM;
                                dtoCalculationOneEmployeeKarkard_2.AttendanceSoftwareUse = employeeSummaryInformation.CFLGUDV;
                                dtoCalculationOneEmployeeKarkard_2.UseDeviceType = employeeSummaryInformation.CSANAUTH;
                                dtoCalculationOneEmployeeKarkard_2.FlagCaseCalculateAbsenceForOff = employeeSummaryInformation.CFLGDAYW;
                                dtoCalculationOneEmployeeKarkard_2.JobCategory = employeeSummaryInformation.CCBELST;
                                dtoCalculationOneEmployeeKarkard_2.Period = employeeSummaryInformation.CSAL;
                                dtoCalculationOneEmployeeKarkard_2.Month = employeeSummaryInformation.CMAH;
                                dtoCalculationOneEmployeeKarkard_2.StartDatePersian = employeeWorkData.DtoCalculationBasicData.SpecifiedStartDatePersian;
                                dtoCalculationOneEmployeeKarkard_2.StartDate = employeeWorkData.DtoCalculationBasicData.SpecifiedStartDateMiladi.ToString();
                                dtoCalculationOneEmployeeKarkard_2.EndDatePersian = employeeWorkData.DtoCalculationBasicData.SpecifiedEndDatePersian;
                                dtoCalculationOneEmployeeKarkard_2.EndDate = employeeWorkData.DtoCalculationBasicData.SpecifiedEndDateMiladi.ToString();
                                dtoCalculationOneEmployeeKarkard_2.PersonelId = employeeWorkData.EmployeeId;
                                dtoCalculationOneEmployeeKarkard_2.PersonelName = employeeWorkData.EmployeeName;
                                dtoCalculationOneEmployeeKarkard_2.PersonelRole = employeeSummaryInformation.CCPORST;
                                dtoCalculationOneEmployeeKarkard_2.PersonelSection = employeeSummaryInformation.CCSECMT;
                                dtoCalculationOneEmployeeKarkard_2.PersonelShift = employeeSummaryInformation.CCSFT;
                                // returnValue is pointed at the new DTO before the loops, so the
                                // day entries written through it below go into this object.
                                returnValue = dtoCalculationOneEmployeeKarkard_2;

                                List<CalculationHourlyEmployeeWorkData> employeeWorkDataList = new List<CalculationHourlyEmployeeWorkData>();
                                employeeWorkDataList.Add(employeeWorkData);
                                // The same branch cards fetched for the daily path are passed
                                // here. Row 0 is again read without a row-count check, on the
                                // expectation of one row for the one employee.
                                DataTable calculationDataTable = BuildCalculationDataTable(employeeWorkDataList, tblBranchCardList);
                                DataRow calculationDataRow = calculationDataTable.Rows[0];
                                List<DtoCalculationOneEmployeeKarkardItem> dtoCalculationOneEmployeeKarkardItemList = new List<DtoCalculationOneEmployeeKarkardItem>();

                                // Same per-card reading as the daily path, with the same column
                                // names, "0" for null or DBNull cells and the same conversion.
                                // There is no Nobat-type handling, so NobatPresent is never set on
                                // these items.
                                foreach (var tblBranchCard in tblBranchCardList)
                                {
                                    string cardNumberColumnName = string.Format("CardNumber{0}", tblBranchCard.BRCRD);
                                    string r2tCardNumberColumnName = string.Empty;
                                    if (tblBranchCard.RSTYPE != 0)
                                    {
                                        r2tCardNumberColumnName = string.Format("R2TCardNumber{0}", tblBranchCard.BRCRD);
                                    }

                                    if (calculationDataTable.Columns.Contains(cardNumberColumnName))
                                    {
                                        object cardNumber = calculationDataRow[cardNumberColumnName];
                                        string cellValue;
                                        // The null and DBNull check is the same one used in the
                                        // daily path, written here as an if-else.
                                        if (cardNumber == null || cardNumber == DBNull.Value)
                                        {
                                            cellValue = "0";
                                        }
                                        else
                                            cellValue = cardNumber.ToString();
                                        DtoCalculationOneEmployeeKarkardItem dtoCalculationOneEmployeeKarkardItem = new DtoCalculationOneEmployeeKarkardItem();
                                        dtoCalculationOneEmployeeKarkardItem.CardNumber = tblBranchCard.BRCRD;
                                        // Throws, as in the daily path, if the cell text is not a
                                        // whole number within int range.
                                        dtoCalculationOneEmployeeKarkardItem.RemanderPointCount = Convert.ToInt32(cellValue);
                                        if (!string.IsNullOrEmpty(r2tCardNumberColumnName))
                                        {
                                            if (calculationDataTable.Columns.Contains(r2tCardNumberColumnName))
                                            {
                                                cardNumber = calculationDataRow[r2tCardNumberColumnName];
                                                string r2tCardNumber;
                                                if (cardNumber == null || cardNumber == DBNull.Value)
                                                {
                                                    r2tCardNumber = "0";
                                                }
                                                else
                                                    r2tCardNumber = cardNumber.ToString();
                                                cellValue = r2tCardNumber;
                                                dtoCalculationOneEmployeeKarkardItem.R2TRemanderPointCount = Convert.ToInt32(cellValue);
                                            }
                                        }
                                        dtoCalculationOneEmployeeKarkardItemList.Add(dtoCalculationOneEmployeeKarkardItem);
                                    }
                                }
                                // Items are assigned after the loop. returnValue and
                                // dtoCalculationOneEmployeeKarkard_2 are the same object here.
                                dtoCalculationOneEmployeeKarkard_2.DtoCalculationOneEmployeeKarkardItemList = dtoCalculationOneEmployeeKarkardItemList.ToArray();
                                // Despite the variable name, these are the hourly data codes.
                                // Index i of the codes still maps to slot i of the day array.
                                int[] dtoCalculationDailyDataCodeList = employeeWorkData.DtoCalculationHourlyDataCodesById.ToArray();
                                for (int index = 0; index < dtoCalculationDailyDataCodeList.Length; index++)
                                {

                                    int dtoCalculationDailyDataCode = dtoCalculationDailyDataCodeList[index];

                                    // Each hourly code yields one day's data. It is used without a
                                    // null check, so every code must map to a day.
                                    var dailyInformationDataDb = employeeWorkData.ExtractHourlyInformationDataDb(dtoCalculationDailyDataCode);
                                    // When the day carries no final work parameters, a new
                                    // CalculationHourlyDailyWorkParameterFinal takes their place.
                                    // The fields read from it below then take whatever a new
                                    // instance holds instead of failing on null.
                                    CalculationHourlyDailyWorkParameterFinal dailyWorkParameterFinal = dailyInformationDataDb.CalculationDailyWorkParameterFinal ?? new CalculationHourlyDailyWorkParameterFinal();

                                    DtoCalculationOneEmployeeKarkardDayInfo dto = new DtoCalculationOneEmployeeKarkardDayInfo();
                                    // Status, working hours, absence, tardy and overtime values
                                    // come from the final work parameters. Mission, maghtah,
                                    // presence, deserved and worked durations come from the day
                                    // data itself. DayName, RequestPoint, the point counts, leave
                                    // time and the Nobat fields are left unset in this path.
                                    dto.Day = dailyInformationDataDb.Date.ToString("dd-MM-yyyy");
                                    // DeriveHourlyDayState, not DeriveDayState, supplies the
                                    // adjustment value for hourly days.
                                    dto.CauseOfAdjustment = DeriveHourlyDayState(dailyInformationDataDb); //#اعمال محاسباتی
                                    dto.OrganizationalStatus = MyHelper.GetValue(dailyWorkParameterFinal.OrganizationalStatus);
                                    dto.WorkingHourInWorkDay = MyHelper.GetValue(dailyWorkParameterFinal.WorkHourInMaghtah); //#در روزکاری محاسبه شده است
                                    dto.TotalMissionTimeGoAndBack = DalnoroConceptsHelper.TotalMissionTimeGoAndBack(dailyInformationDataDb.TotalMissionTimeGoAndBack);  //#کل زمان ماموریت در طول روز
                                    dto.TotalMaghtahminutTime = DalnoroConceptsHelper.TotalMaghtahminutTime(dailyInformationDataDb.TotalMaghtahMinutTime); //#کل زمان مقطع در طول روز
                                    dto.EmployeeDailyAbsenceCountFinalEffect = MyHelper.GetValue(dailyWorkParameterFinal.EmployeeDailyAbsenceCountFinalEffect);
                                    dto.MinorAbsentMinute = MyHelper.GetValue(dailyWorkParameterFinal.MinorAbsentMinute);
                                    dto.CauseOfAbsence = MyHelper.GetValue(dailyWorkParameterFinal.CauseOfAbsence);  //#علت احتساب غیبت
                                    dto.AbsenceMinute = MyHelper.GetValue(dailyWorkParameterFinal.AbsentMinute); //#تعداد دقیقه غیبت جزئی
                                    dto.TotalDailyDuration = DalnoroConceptsHelper.TotalHimself(dailyInformationDataDb.TotalHimself);        //#کل زمان کاری             
                                    dto.TotalDailyDeservedWorkTime = DalnoroConceptsHelper.TotalDailyDeservedWorkTime(dailyInformationDataDb.TotalDailyDeservedWorkTime);
                                    dto.TotalWorkedDailyMinute = MyHelper.GetValue(dailyInformationDataDb.TotalKarkardMinute);
                                    dto.TardyMinute = MyHelper.GetValue(dailyWorkParameterFinal.TardyMinute); //#تعداد دقیقه تاخیر
                                    dto.ExtraWorkTime = MyHelper.GetValue(dailyWorkParameterFinal.OverHourMinute);    //#ساعت اضافه کاری

                                    // Writes into dtoCalculationOneEmployeeKarkard_2 through
                                    // returnValue.
                                    returnValue.DtoCalculationOneEmployeeKarkardDayInfoList[index] = dto;
                                }

                                // Returning here disposes the hourly processor, the card component
                                // and the employee component through their using blocks.
                                return returnValue;
                            }
                        }
                    }
                }
            }

            // Reached only when both engines returned no work data. The DTO created at the start
            // comes back with nothing filled in.
            return returnValue;
        }
    }
}
