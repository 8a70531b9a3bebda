/*
 * Lists the attendance days in a Persian date range on which an employee's punches are neither
 * complete nor flagged as missing or extra, limited to card types that pass a filter. Employees
 * come from a summary query and are split by two card-punch flags into a daily group and an hourly
 * group. The daily group runs through CalculationWorker and the hourly group through
 * HourlyCalculationProcessor2, each with a configuration read from WebconfigSetting. Both groups
 * feed the same per-day filter and add to one shared result list. The allowed card types are
 * worked out once, before either engine runs, and both groups check against them.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using System;
using System.Data.Common;
using System.Data.Entity;
using System.Linq.Expressions;
using Singletons;
using Dalnoro.ExternalResouces.DataProviderAccess;


namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class CalculationEngineComponent : BaseComponent
    {
        /// <summary>
        /// Returns one row per qualifying day and one error row per employee that an engine marks
        /// as having no entry or exit; a null or empty cards list means no extra card filter.
        /// </summary>
        public List<DtoCalculationEmployeeDayAttendance> EmployeeWithCertificateWithoutReturn(ServicePredicateBuilder<EmployeeSummaryInformation> predicate, PersianDateTime startDatePersian, PersianDateTime endDatePersian, List<CardNumberEnumeration> cards)
        {
            // Single result list filled by both engine branches; every early return hands it back
            // empty.
            var resultSetGun = new List<DtoCalculationEmployeeDayAttendance>();
            // The using block disposes the employee component on every exit path, including the
            // two early returns inside it.
            using (var employeeComponent = new EmployeeComponent(this))
            {
                // Materialised once, so the two group lists below come from the same query result.
                var resultEmployee = employeeComponent.QuerySummaries(predicate).ToList();
                // Select does not filter, so this is true only when the query returned no
                // employees at all; employees with a null card id still count as present.
                if (resultEmployee.Select(r => r.EmployeeCardNoId_FK).ToList().Any() == false)
                {
                    return resultSetGun;
                }
                // Employees flagged for the continuous daily punch type go to CalculationWorker;
                // an employee with neither flag set is in neither list and produces no rows.
                var mojudiCardEmployeeIdList = resultEmployee.Where(r => r.IsCardPunchTypeContinusMojudi == true).Select(r => r.EmployeeCardNoId_FK).ToList();
                // Employees flagged for the hourly punch type go to HourlyCalculationProcessor2;
                // an employee with both flags set is in both lists and is processed by both
                // engines.
                var mojudiSaatiCardEmployeeIdList = resultEmployee.Where(r => r.IsCardPunchTypeContinusMojudiHourly == true).Select(r => r.EmployeeCardNoId_FK).ToList();
                // Declared outside the card component's using block because both engine branches
                // read it after that component is disposed.
                CardNumberEnumeration[] allCardTypeArray;
                using (var cardComponent = new CardComponent(this))
                {
                    var cardTypeList = new List<CardNumberEnumeration>();
                    // The candidate set is the union of the two continuous card lists from the
                    // card component; a card in both lists is harmless because Intersect removes
                    // duplicates.
                    cardTypeList.AddRange(cardComponent.ContinusCardList());

                    cardTypeList.AddRange(cardComponent.ContinusJudiCardList());
                    // Starts from the card numbers of the current user, so only cards in both the
                    // user's set and the continuous lists survive the next line.
                    allCardTypeArray = cardComponent.GetCurrentUserCardNumberList();
                    // Intersect keeps the order of the user's array and drops duplicates, e.g.
                    // user {A, B, C} with continuous {B, C, D} gives {B, C}.
                    allCardTypeArray = allCardTypeArray.Intersect(cardTypeList).ToArray();
                    // The caller's list only narrows the set further; continuing the example,
                    // cards {C, E} leaves {C}, and a card the user does not have can never be
                    // added back.
                    if (cards != null && cards.Any())
                    {
                        allCardTypeArray = allCardTypeArray.Intersect(cards).ToArray();
                    }
                    // If no card type survives, no day could pass the check in either branch, so
                    // the method returns before any engine runs.
                    if (allCardTypeArray.Length == 0)
                    {
                        return resultSetGun;
                    }
                }
                // The daily engine is built and run only when at least one employee carries the
                // daily flag.
                if (mojudiCardEmployeeIdList.Any())
                {

                    // Every boolean option is on when its integer setting is non-zero; the
                    // save-process and load-type settings are cast straight from integers to their
                    // enums, and no document signers are passed.
                    CalculationEngineConfiguration calculationEngineConfiguration =
                        new CalculationEngineConfiguration(
                            EmployeeWorkInformationFileNameOnly: WebconfigSetting.CalculationEmployeeWorkInformationFileNameOnly,
                            EmployeeWorkInformationFileNameWithYearMonth: WebconfigSetting.CalculationEmployeeWorkInformationFileNameWithYearMonth,
                            EmployeeWorkInformationFileNameWithYearDateMonthDate: WebconfigSetting.CalculationEmployeeWorkInformationFileNameWithYearDateMonthDate,
                            DailyStatisticsKarkardFileName_FileNameOnly: WebconfigSetting.CalculationDailyStatisticsKarkardFileName_FileNameOnly,
                            DailyStatisticsKarkardFileName_WithYearMonth: WebconfigSetting.CalculationDailyStatisticsKarkardFileName_WithYearMonth,
                            DailyStatisticsKarkardFileName_WithYearMonthDate: WebconfigSetting.CalculationDailyStatisticsKarkardFileName_WithYearMonthDate,
                            DailyStatisticsLeftFactoryFileName_NameOnly: WebconfigSetting.CalculationDailyStatisticsLeftFactoryFileName_NameOnly,
                            DailyStatisticsLeftFactoryFileName_WithYearMonth: WebconfigSetting.CalculationDailyStatisticsLeftFactoryFileName_WithYearMonth,
                            DailyStatisticsLeftFactoryFileName_WithYearMonthDate: WebconfigSetting.CalculationDailyStatisticsLeftFactoryFileName_WithYearMonthDate,
                            IncludeEmployeeWorkInformation: WebconfigSetting.CalculationIncludeEmployeeWorkInformation != 0,
                            IncludeDailyStatisticsKarkard: WebconfigSetting.CalculationIncludeDailyStatisticsKarkard != 0,
                            IncludeDailyStatisticsLeftFactory: WebconfigSetting.CalculationIncludeDailyStatisticsLeftFactory != 0,
                            IncludeDailyStatisticsLeftFactoryInterval: WebconfigSetting.CalculationIncludeDailyStatisticsLeftFactoryInterval != 0,
                            IncludeEmployeeDayAttendance: WebconfigSetting.CalculationIncludeEmployeeDayAttendance != 0,
                            IncludeEmployeeDayAttendanceInterval: WebconfigSetting.CalculationIncludeEmployeeDayAttendanceInterval != 0,
                            IncludeEmployeeDayAttendanceMonthIntervalAccumulate: WebconfigSetting.CalculationIncludeEmployeeDayAttendanceMonthIntervalAccumulate != 0,
                            EmployeeWorkInformationBaseDataBaseMillisecondNumberAdd: WebconfigSetting.CalculationEmployeeWorkInformationBaseDataBaseMillisecondNumberAdd,
                            SaveProcessSetting: (CalculationSaveProcessEumeration)WebconfigSetting.CalculationSaveProcessSetting,
                            UseEmployeeWorkInformationSpliting: WebconfigSetting.CalculationUseEmployeeWorkInformationSpliting != 0,
                            UseDailyStatisticsKarkardSpliting: WebconfigSetting.CalculationUseDailyStatisticsKarkardSpliting != 0,
                            UseDailyStatisticsLeftFactorySpliting: WebconfigSetting.CalculationUseDailyStatisticsLeftFactorySpliting != 0,
                            UseEmployeeWorkInformationLargeRecordSpliting: WebconfigSetting.CalculationUseEmployeeWorkInformationLargeRecordSpliting != 0,
                            UseDailyStatisticsKarkardLargeRecordSpliting: WebconfigSetting.CalculationUseDailyStatisticsKarkardLargeRecordSpliting != 0,
                            UseDailyStatisticsLeftFactoryLargeRecordSpliting: WebconfigSetting.CalculationUseDailyStatisticsLeftFactoryLargeRecordSpliting != 0,
                            DocumentSigners: null,
                            IncludeCommentPersianDateFile: WebconfigSetting.CalculationIncludeCommentPersianDateFile != 0,
                            IncludeCommentEmployeeTimeInformation: WebconfigSetting.CalculationIncludeCommentEmployeeTimeInformation != 0,
                            IncludeCommentEmployeeTimeInformationMonthIntervalAccumulate: WebconfigSetting.CalculationIncludeCommentEmployeeTimeInformationMonthIntervalAccumulate != 0,
                            IncludeCommentEmployeeExcelContract: WebconfigSetting.CalculationIncludeCommentEmployeeExcelContract != 0,
                            IncludeCommentDailyStatisticsKarkard: WebconfigSetting.CalculationIncludeCommentDailyStatisticsKarkard != 0,
                            IncludeCommentDailyStatisticsLeftFactory: WebconfigSetting.CalculationIncludeCommentDailyStatisticsLeftFactory != 0,
                            IncludeCommentDailyStatisticsLeftFactoryInterval: WebconfigSetting.CalculationIncludeCommentDailyStatisticsLeftFactoryInterval != 0,
                            LoadTypeAtStart: (CalculationLoadTypeEumeration)WebconfigSetting.CalculationLoadTypeAtStart,
                            UseAttendanceEmployeeAbsenceTardinessLeaveGroupingByEmployeeSpliting: WebconfigSetting.CalculationAttendanceEmployeeAbsenceTardinessLeaveGroupingByEmployeeSpliting != 0
                            );

                    // The data provider from the container is cast to
                    // IObrefenCoreDataAccessProvider, which throws if the resolved object does not
                    // implement it; the worker only receives the daily group and the caller's date
                    // range.
                    using (
                        var calculationEmployeeCardNoWithOutCountDays =
                            new CalculationWorker(
                                (IObrefenCoreDataAccessProvider)ContainerProvider.Current.ResolveObrefenDalnoro(), this,
                                employeeIdList: mojudiCardEmployeeIdList, startDatePersian: startDatePersian,
                                endDatePersian: endDatePersian,
                                calculationEngineConfiguration: calculationEngineConfiguration))
                    {
                        // Each item is one employee's calculated work data for the whole range,
                        // handled either as a single error row or as a set of day rows.
                        foreach (var employeeWorkData in calculationEmployeeCardNoWithOutCountDays.RunCalculation())
                        {
                            // An employee with no entry or exit gets exactly one row carrying
                            // employee data and error flags, with no date or card number set here,
                            // and none of their days are examined.
                            if (employeeWorkData.CalculationEmployeeExeceptionTypeEumeration == CalculationEmployeeExeceptionTypeEumeration.EmployeeHasNotEntryOrExit)
                            {
                                var exceptionEmployeeErrorHappened = new DtoCalculationEmployeeDayAttendance();
                                exceptionEmployeeErrorHappened.AddEmployeeData(employeeWorkData.EmployeeData);

                                // The flags come from BuildEmployeeErrorsAndFlags, which works
                                // from the whole work-data object rather than from a single day.
                                exceptionEmployeeErrorHappened.SetCalculationEmployeeExeceptionTypeEumeration(BuildEmployeeErrorsAndFlags(employeeWorkData));
                                resultSetGun.Add(exceptionEmployeeErrorHappened);
                            }
                            else
                            {
                                // Keys are day ordinals; each one is used both to fetch that day's
                                // data and, later, to rebuild the attendance date.
                                var allKeysOrdinal = employeeWorkData.AllDayRelatedDatasCollectionKeys();
                                foreach (var keyOrdinal in allKeysOrdinal)
                                {
                                    var dayRelatedData = employeeWorkData.GetDayRelatedDataInInterval(keyOrdinal);
                                    // Days with complete punches and days marked as having missing
                                    // or extra punches are skipped, so only days in neither state
                                    // can produce a row.
                                    if (dayRelatedData.HasCompletePunchInformation || dayRelatedData.HasMissingOrExtraCardPunch)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        // Defaults to None when the first punch has no valid file
                                        // info, so such a day is reported only if None is among
                                        // the allowed card types.
                                        CardNumberEnumeration cardType = CardNumberEnumeration.None;
                                        // Only the first entry of InputOutputExit decides the card
                                        // type for the whole day.
                                        if (dayRelatedData.InputOutputExit[0].ValidPunchFileInfo != null)
                                        {
                                            cardType = dayRelatedData.InputOutputExit[0].ValidPunchFileInfo.CardNumber;

                                        }

                                        // Linear Contains on the small filtered array; a day whose
                                        // card type was removed by the user, continuous-list or
                                        // caller filter is dropped silently.
                                        if (allCardTypeArray.Contains(cardType))
                                        {
                                            // Office and factory names come from the work data,
                                            // while personnel-package fields come from its
                                            // EmployeeData; AttendanceType00IsValid is always true
                                            // for these rows, and the date string is built from a
                                            // second conversion of the same ordinal.
                                            resultSetGun.Add(new DtoCalculationEmployeeDayAttendance()
                                            {
                                                EmployeeId = employeeWorkData.EmployeeId,
                                                CardLocalOfficeName = employeeWorkData.CardLocalOfficeName,
                                                LocalOfficeName = employeeWorkData.MainRelatedLocalOfficeInformationFromPersonalUserDetail,
                                                FactoryName = employeeWorkData.RawDataFactoryName,
                                                LocalOfficeId = employeeWorkData.RawDataAttendanceLocalOfficeId,
                                                PersonnelPackageCode = employeeWorkData.EmployeeData.PersonnelPackageCode,
                                                PersonnelPackageId = employeeWorkData.EmployeeData.PersonnelPackageId,
                                                ContractPersonelPackageAssociation = employeeWorkData.EmployeeData.ContractPersonelPackageAssociation,
                                                EmployeeAndContractPersonelPackage = employeeWorkData.EmployeeData.EmployeeAndContractPersonelPackage,
                                                PersonnelPackageCreationReason = employeeWorkData.EmployeeData.PersonnelPackageCreationReason,
                                                PersonnelPackageStartDate = employeeWorkData.EmployeeData.PersonnelPackageStartDate,
                                                PersonnelPackageEndDate = employeeWorkData.EmployeeData.PersonnelPackageEndDate,
                                                PersonnelPackageHasMoreContract = employeeWorkData.EmployeeData.PersonnelPackageHasMoreContract,
                                                CardNumber = cardType,
                                                AttendanceType00IsValid = true,
                                                AttendancePersianDate = keyOrdinal.ConvertEnterringFilterPersianDateOrdinalToPersianDate(),
                                                AttendancePersianDateString = keyOrdinal.ConvertEnterringFilterPersianDateOrdinalToPersianDate().GetPersianDateStringNumbersOnly()

                                            });
                                        }
                                    }

                                }
                            }

                        }
                    }
                }
                // Runs independently of the daily branch, so rows from both groups end up in the
                // same list, with daily rows first.
                if (mojudiSaatiCardEmployeeIdList.Any())
                {
                    // Built the same way as the daily configuration, with non-zero integer
                    // settings meaning on and enum settings cast directly; the hourly split and
                    // month-accumulate options are fed from the settings named here, which include
                    // non-hourly and comment settings.
                    CalculationHourlyEngineConfiguration calculationEngineConfigurationHourly = new CalculationHourlyEngineConfiguration(
                          EmployeeHourlyWorkInformationFileNameOnly: WebconfigSetting.CalculationEmployeeHourlyWorkInformationFileNameOnly,
                          EmployeeHourlyWorkInformationFileNameWithYearMonth: WebconfigSetting.CalculationEmployeeHourlyWorkInformationFileNameWithYearMonth,
                          EmployeeHourlyWorkInformationFileNameWithYearDateMonthDate: WebconfigSetting.CalculationEmployeeHourlyWorkInformationFileNameWithYearDateMonthDate,
                          IncludeEmployeeHourlyWorkInformation: WebconfigSetting.CalculationIncludeEmployeeHourlyWorkInformation != 0,
                          IncludeEmployeeHourlyDayAttendance: WebconfigSetting.CalculationIncludeEmployeeHourlyDayAttendance != 0,
                          IncludeEmployeeHourlyDayAttendanceInterval: WebconfigSetting.CalculationIncludeEmployeeHourlyDayAttendanceInterval != 0,
                          IncludeEmployeeHourlyDayAttendanceMonthIntervalAccumulate: WebconfigSetting.CalculationIncludeCommentEmployeeHourlyTimeInformationMonthIntervalAccumulate != 0,
                          IncludeOtakaneContractDirectDataWithLineRule: WebconfigSetting.CalculationIncludeOtakaneContractDirectDataWithLineRule != 0,
                          SaveProcessSetting: (CalculationSaveProcessEumeration)WebconfigSetting.CalculationSaveProcessSetting,
                          UseEmployeeHourlyWorkInformationSpliting: WebconfigSetting.CalculationUseEmployeeWorkInformationSpliting != 0,
                          UseEmployeeHourlyWorkInformationLargeRecordSpliting: WebconfigSetting.CalculationUseEmployeeHourlyWorkInformationLargeRecordSpliting != 0,
                          DocumentSigners: null,
                          IncludeCommentPersianDateFile: WebconfigSetting.CalculationIncludeCommentPersianDateFile != 0,
                          IncludeCommentEmployeeHourlyTimeInformation: WebconfigSetting.CalculationIncludeCommentEmployeeHourlyTimeInformation != 0,
                          IncludeCommentEmployeeHourlyTimeInformationMonthIntervalAccumulate: WebconfigSetting.CalculationIncludeCommentEmployeeHourlyTimeInformationMonthIntervalAccumulate != 0,
                          LoadTypeAtStart: (CalculationLoadTypeEumeration)WebconfigSetting.CalculationLoadTypeAtStart

                          );
                    // Gets the same container-resolved provider and cast as the daily worker, but
                    // only the hourly group of employees.
                    using (HourlyCalculationProcessor2 calculationHourlyEmployeeCardNoWithOutCountDays = new HourlyCalculationProcessor2((IObrefenCoreDataAccessProvider)ContainerProvider.Current.ResolveObrefenDalnoro(),
                        this, employeeIdList: mojudiSaatiCardEmployeeIdList,
                        startDatePersian: startDatePersian, endDatePersian: endDatePersian, calculationEngineConfiguration: calculationEngineConfigurationHourly))
                    {
                        // Work data comes from BuildEmployeeWorkData, while the daily branch calls
                        // RunCalculation; the loop body below mirrors the daily branch, so a
                        // change to one usually needs the same change in the other.
                        foreach (var employeeWorkData in calculationHourlyEmployeeCardNoWithOutCountDays.BuildEmployeeWorkData())
                        {
                            // Same rule as the daily branch: one error row per employee with no
                            // entry or exit, and none of their days are examined.
                            if (employeeWorkData.CalculationEmployeeExeceptionTypeEumeration == CalculationEmployeeExeceptionTypeEumeration.EmployeeHasNotEntryOrExit)
                            {
                                var exceptionEmployeeErrorHappened = new DtoCalculationEmployeeDayAttendance();
                                exceptionEmployeeErrorHappened.AddEmployeeData(employeeWorkData.EmployeeData);

                                // Hourly error flags come from BuildHourlyErrorsAndFlags rather
                                // than the daily builder, so the two error rows can carry
                                // different flag sets.
                                exceptionEmployeeErrorHappened.SetCalculationEmployeeExeceptionTypeEumeration(BuildHourlyErrorsAndFlags(employeeWorkData));
                                resultSetGun.Add(exceptionEmployeeErrorHappened);
                            }
                            else
                            {
                                var allKeysOrdinal = employeeWorkData.AllDayRelatedDatasCollectionKeys();
                                foreach (var keyOrdinal in allKeysOrdinal)
                                {
                                    var dayRelatedData = employeeWorkData.GetDayRelatedDataInInterval(keyOrdinal);
                                    // The same skip rule as the daily branch, using the hourly
                                    // engine's day data.
                                    if (dayRelatedData.HasCompletePunchInformation || dayRelatedData.HasMissingOrExtraCardPunch)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        // As in the daily branch, None stands when the first punch
                                        // has no valid file info, and the first entry alone
                                        // decides the card type.
                                        CardNumberEnumeration cardType = CardNumberEnumeration.None;
                                        if (dayRelatedData.InputOutputExit[0].ValidPunchFileInfo != null)
                                        {
                                            cardType = dayRelatedData.InputOutputExit[0].ValidPunchFileInfo.CardNumber;

                                        }

                                        // Checked against the same card-type array built before
                                        // the daily branch ran, so both groups use one filter.
                                        if (allCardTypeArray.Contains(cardType))
                                        {
                                            // Field-for-field the same row shape as the daily
                                            // branch, with the date rebuilt from the day ordinal,
                                            // so the two groups can be merged and displayed
                                            // together.
                                            resultSetGun.Add(new DtoCalculationEmployeeDayAttendance()
                                            {
                                                EmployeeId = employeeWorkData.EmployeeId,
                                                CardLocalOfficeName = employeeWorkData.CardLocalOfficeName,
                                                LocalOfficeName = employeeWorkData.MainRelatedLocalOfficeInformationFromPersonalUserDetail,
                                                FactoryName = employeeWorkData.RawDataFactoryName,
                                                LocalOfficeId = employeeWorkData.RawDataAttendanceLocalOfficeId,
                                                PersonnelPackageCode = employeeWorkData.EmployeeData.PersonnelPackageCode,
                                                PersonnelPackageId = employeeWorkData.EmployeeData.PersonnelPackageId,
                                                ContractPersonelPackageAssociation = employeeWorkData.EmployeeData.ContractPersonelPackageAssociation,
                                                EmployeeAndContractPersonelPackage = employeeWorkData.EmployeeData.EmployeeAndContractPersonelPackage,
                                                PersonnelPackageCreationReason = employeeWorkData.EmployeeData.PersonnelPackageCreationReason,
                                                PersonnelPackageStartDate = employeeWorkData.EmployeeData.PersonnelPackageStartDate,
                                                PersonnelPackageEndDate = employeeWorkData.EmployeeData.PersonnelPackageEndDate,
                                                PersonnelPackageHasMoreContract = employeeWorkData.EmployeeData.PersonnelPackageHasMoreContract,
                                                CardNumber = cardType,
                                                AttendanceType00IsValid = true,
                                                AttendancePersianDate = keyOrdinal.ConvertEnterringFilterPersianDateOrdinalToPersianDate(),
                                                AttendancePersianDateString = keyOrdinal.ConvertEnterringFilterPersianDateOrdinalToPersianDate().GetPersianDateStringNumbersOnly()

                                            });
                                        }
                                    }

                                }
                            }

                        }
                    }
                }
            }

            // Reached after both branches; the list holds daily rows followed by hourly rows, each
            // group in the order its engine returned employees and days.
            return resultSetGun;
        }
    }
}
