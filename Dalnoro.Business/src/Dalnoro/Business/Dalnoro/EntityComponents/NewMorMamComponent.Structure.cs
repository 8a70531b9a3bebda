/*
 * Bulk-registers a prohibited increase or decrease count, for the register date, on every employee
 * that an employee search returns. It first loads the matching employees, then their existing
 * records filtered by the RulingIsNotClosed status and the Cancelled state. For each employee it
 * either inserts a new record and a create log, or it updates the existing record as the save
 * strategy says and inserts an update log. Repository calls return error text instead of throwing.
 * That text is collected across the whole loop and written to the operation result at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Data.Repositories;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewMorMamComponent : NewBaseComponent
    {
        /// <summary>
        /// Needs CurrentSystemFormalEmployeeObjectiveId and Application to have values and
        /// ClientIpAddress to be non-null, because the loop reads them with .Value and Trim. These
        /// are read only when at least one employee reaches an insert or update, so an empty search
        /// never touches them.
        /// </summary>
        public void BulkSaveManualIncreamentAndDecreament(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, int requested, PersianDateTime registerDateTimePersian, string babat, MorMamsSaveTypeEnumeration saveStrantegy, bool onlyForNonExpiredEmployees)
        {
            // Only zero is rejected, and it is rejected before any query runs. Negative values
            // pass and flow into the count arithmetic below.
            if (requested == 0)
            {
                throw RegulatoryService.CreateApplicationZeroFoultException(OperationResultStatus.ApplicationZeroFoult);
            }

            // When IsNullOrEmpty accepts babat it becomes string.Empty, otherwise it is trimmed,
            // so the stored comments and log comments get the same cleaned text.
            babat = babat.IsNullOrEmpty() ? string.Empty : babat.Trim();

            // This single value is used as both the year filter and the month filter below. It is
            // stored as MorMamYearPersianIntValue and compared with each employee's expiry and
            // last modification values.
            int registerDateTimePersianIntValue = registerDateTimePersian.GetPersianDateIntValue();
            DateTime registerDateTimeGregorian = registerDateTimePersian.ToDateTime();

            NewDalnoroEmployeeComponent dalnoroEmployeeComponent = new NewDalnoroEmployeeComponent(ProfileInformation, DataAccess, OperationContractParameters);
            // The search uses the filter that this call returns, not the one that was passed in.
            searchInfo = NewDalnoroEmployeeComponent.ApplyEmpTypeFilterToPagingAlt(searchInfo);

            // The projection keeps only the id and the two values that the loop's skip checks
            // need.
            var dalnoroEmployees = dalnoroEmployeeComponent
            .SearchForNotPaging(searchInfo, true)
            .Select(k => new { DalnoroEmployeeId = k.Id, k.ExpiryDatePersianIntValue, k.LastMorMamModification })
            .ToList();

            // With no employees the method returns before any record query, and the operation
            // result is left unchanged.
            if (CollectionHelper.IsCollectionNullOrEmpty(dalnoroEmployees))
            {
                return;
            }

            List<long> employeeIds = dalnoroEmployees.Select(k => k.DalnoroEmployeeId).ToList();

            List<NewMorMam> existingMorMams;

            // The two filters differ only in IsForEmployee. With a limit of 10, requested 12
            // searches with true, while requested 10 or less searches with false.
            if (requested > ProhibitedIncreamentOrDecreamentAnnualLimitForSaving)
            {
                PagingData<MorMamFilter, MorMamSortEnumeration> searchMorMamInfo = new PagingData<MorMamFilter, MorMamSortEnumeration>
                {
                    Filter = new MorMamFilter
                    {
                        DalnoroEmployeeIds = employeeIds,
                        IsForEmployee = true,
                        MorMamYearPersianIntValue = registerDateTimePersianIntValue,
                        MonthPersianIntValue = registerDateTimePersianIntValue,
                        MorMamStatuses = new List<short> { (short)MorMamStatusEnumeration.RulingIsNotClosed },
                        MorMamStates = new List<short> { (short)MorMamStateEnumeration.Cancelled }
                    }
                };
                existingMorMams = GetMorMams(searchMorMamInfo);
            }
            else
            {
                PagingData<MorMamFilter, MorMamSortEnumeration> searchMorMamInfo = new PagingData<MorMamFilter, MorMamSortEnumeration>
                {
                    Filter = new MorMamFilter
                    {
                        DalnoroEmployeeIds = employeeIds,
                        IsForEmployee = false,
                        MorMamYearPersianIntValue = registerDateTimePersianIntValue,
                        MonthPersianIntValue = registerDateTimePersianIntValue,
                        MorMamStatuses = new List<short> { (short)MorMamStatusEnumeration.RulingIsNotClosed },
                        MorMamStates = new List<short> { (short)MorMamStateEnumeration.Cancelled }
                    }
                };
                existingMorMams = GetMorMams(searchMorMamInfo);
            }

            // This comparison uses >= against a second limit constant. A request exactly equal to
            // that limit is marked WcfService.
            short generatedByWcfServiceValue = (short)(requested >= LimitOfIncreamentOrDecreamentRequestedForEachEmployeeInAYear ? GeneratedByEnumeration.WcfService : GeneratedByEnumeration.WcfServiceForAutomaticOrDecreament);

            // Shared by every employee in the batch. It goes negative when requested exceeds the
            // limit, for example limit 10 and requested 12 give -2.
            int remainingRequestOfEachEmployee = ProhibitedIncreamentOrDecreamentAnnualLimitForSaving - requested;
            // The dates are captured once, so every record and log written in this call shares the
            // same creation timestamps.
            int currentPersianDateIntValue = PersianDateTime.Now.GetPersianDateIntValue();
            DateTime now = DateTime.Now;
            // Collects the error strings returned by every insert and update, without separators.
            StringBuilder aggregatedErrors = new StringBuilder();

            foreach (var dalnoroEmployee in dalnoroEmployees)
            {
                long employeeId = dalnoroEmployee.DalnoroEmployeeId;

                // When this flag is set, employees are skipped if their expiry date is before the
                // register date, or if their last modification is before it. A null last
                // modification does not cause a skip.
                if (onlyForNonExpiredEmployees)
                {
                    if (dalnoroEmployee.ExpiryDatePersianIntValue < registerDateTimePersianIntValue)
                    {
                        continue;
                    }
                    if (dalnoroEmployee.LastMorMamModification != null && dalnoroEmployee.LastMorMamModification.Value < registerDateTimePersianIntValue)
                    {
                        continue;
                    }
                }

                // The match goes through the DalnoroEmployee navigation's ObjectiveId. If several
                // records match, only the first is used. The list is searched linearly for each
                // employee.
                NewMorMam existingMorMam = existingMorMams.FirstOrDefault(e => e.DalnoroEmployee.ObjectiveId == employeeId);

                if (existingMorMam == null)
                {
                    // Insert path, used when no existing record matched this employee.
                    NewMorMam newMorMam = new NewMorMam();

                    newMorMam.DalnoroEmployeeObjectiveId = employeeId;
                    newMorMam.MorMamYearPersianIntValue = registerDateTimePersianIntValue;
                    newMorMam.RegisteredAtGregorianDate = registerDateTimeGregorian;

                    // Definitiveness stays null. The same locals are reused for the log, so the
                    // record and the log agree.
                    int? definitivenessMonthPersianIntValue = null;
                    newMorMam.DefinitivenessMonthPersianIntValue = definitivenessMonthPersianIntValue;

                    DateTime? definitivenessDateGregorian = null;
                    newMorMam.DefinitivenessDateGregorian = definitivenessDateGregorian;

                    newMorMam.ProhibitedIncreaseOrDecreaseNumberRequested = requested;
                    newMorMam.ProhibitedIncreaseOrDecreaseNumberRemained = remainingRequestOfEachEmployee;

                    newMorMam.DailyBaseExtraFoodExpensePaymentDescription = string.Empty;
                    newMorMam.OperationCreationDatePersianIntValue = currentPersianDateIntValue;
                    newMorMam.MorMamStatusValue = (short)MorMamStatusEnumeration.Loaded;

                    newMorMam.MorMamBabatComments = babat;

                    newMorMam.GeneratedByValue = generatedByWcfServiceValue;

                    // This .Value throws InvalidOperationException when no current employee id is
                    // set.
                    newMorMam.OperationCreatorEmployeeObjectiveId = OperationContractParameters.CurrentSystemFormalEmployeeObjectiveId.Value;
                    newMorMam.OperationCreationDateTimeGregorian = now;

                    // A reported insert error does not stop the loop, and the create log below is
                    // still inserted.
                    string exceptionInConvertOrInsert = morMamRepository.ConvertInsert(newMorMam);
                    aggregatedErrors.Append(exceptionInConvertOrInsert);

                    // The log mirrors the new record's values in its New* properties. On this path
                    // NewMorMamObjectiveId is not set, unlike on the update path.
                    NewLogMorMam logMorMam = new NewLogMorMam();

                    logMorMam.RegisteredByEmployeeObjectiveId = OperationContractParameters.CurrentSystemFormalEmployeeObjectiveId.Value;
                    logMorMam.ApplicationValue = (short)OperationContractParameters.Application.Value;
                    // Trim throws NullReferenceException when ClientIpAddress is null.
                    logMorMam.ClientIpAddress = OperationContractParameters.ClientIpAddress.Trim();
                    logMorMam.NewFormDataFarsiContent = string.Empty;
                    logMorMam.OperationDateTimeGregorian = now;
                    logMorMam.OperationTypeValue = (short)OperationTypeForSystemFormalEmployeeEnumeration.Create;
                    logMorMam.DalnoroEmployeeObjectiveId = employeeId;

                    logMorMam.NewMorMamYearPersianIntValue = registerDateTimePersianIntValue;
                    logMorMam.NewRegisteredAtGregorianDate = registerDateTimeGregorian;

                    logMorMam.NewDefinitivenessMonthPersianIntValue = definitivenessMonthPersianIntValue;
                    logMorMam.NewDefinitivenessDateGregorian = definitivenessDateGregorian;

                    logMorMam.NewProhibitedIncreaseOrDecreaseNumberRequested = requested;
                    logMorMam.NewProhibitedIncreaseOrDecreaseNumberRemained = remainingRequestOfEachEmployee;

                    logMorMam.NewDailyBaseExtraFoodExpensePaymentDescription = string.Empty;
                    logMorMam.NewOperationCreationDatePersianIntValue = currentPersianDateIntValue;
                    logMorMam.NewMorMamStatusValue = (short)MorMamStatusEnumeration.Loaded;

                    logMorMam.NewMorMamBabatComments = babat;

                    logMorMam.NewGeneratedByValue = generatedByWcfServiceValue;

                    string exceptionInConvertOrInsertLog = logMorMamRepository.ConvertInsert(logMorMam);
                    aggregatedErrors.Append(exceptionInConvertOrInsertLog);
                }
                else
                {
                    // These defaults are kept when the strategy matches none of the branches
                    // below. In that case the integer values of the Loaded state and status
                    // members are written as the remained and requested counts.
                    int morMamStateValue = (int)MorMamStateEnumeration.Loaded;
                    int morMamStatusValue = (int)MorMamStatusEnumeration.Loaded;
                    // The preserve strategy skips the employee entirely: nothing is updated and no
                    // log is written.
                    if (saveStrantegy == MorMamsSaveTypeEnumeration.PreviousMorMamPreserved)
                    {
                        continue;
                    }
                    if (saveStrantegy == MorMamsSaveTypeEnumeration.PreviousMorMamOverriden)
                    {
                        // The override strategy replaces both counts with this request's values
                        // and ignores the previous request. For example, limit 10 and requested 3
                        // give requested 3 and remained 7.
                        morMamStatusValue = requested;
                        morMamStateValue = remainingRequestOfEachEmployee;
                    }
                    else if (saveStrantegy == MorMamsSaveTypeEnumeration.SumOfPreviousRequestAndNewRequest)
                    {
                        // Sum strategy: the remained count becomes (limit - requested) - the
                        // previous requested count, and the stored requested count is limit minus
                        // that. With a limit of 10, requested 3 and previous 2: remained = 7 - 2 =
                        // 5, requested = 10 - 5 = 5.
                        morMamStateValue = remainingRequestOfEachEmployee - existingMorMam.ProhibitedIncreaseOrDecreaseNumberRequested;
                        // The result equals the previous requested count plus the new one, because
                        // limit - (limit - requested - previous) = requested + previous.
                        morMamStatusValue = ProhibitedIncreamentOrDecreamentAnnualLimitForSaving - morMamStateValue;
                    }

                    // The update record carries only the id, the two counts, babat, the generator
                    // and the creator fields. How the other columns are treated is up to the
                    // repository's Update.
                    NewMorMam candidMorMam = new NewMorMam();

                    candidMorMam.ObjectiveId = existingMorMam.ObjectiveId;

                    candidMorMam.ProhibitedIncreaseOrDecreaseNumberRequested = morMamStatusValue;
                    candidMorMam.ProhibitedIncreaseOrDecreaseNumberRemained = morMamStateValue;

                    candidMorMam.MorMamBabatComments = babat;

                    candidMorMam.GeneratedByValue = generatedByWcfServiceValue;

                    candidMorMam.OperationCreatorEmployeeObjectiveId = OperationContractParameters.CurrentSystemFormalEmployeeObjectiveId.Value;
                    candidMorMam.OperationCreationDateTimeGregorian = now;

                    // As with the inserts, a returned error is appended and the loop continues to
                    // the log insert.
                    string exceptionInUpdate = morMamRepository.Update(candidMorMam, true);
                    aggregatedErrors.Append(exceptionInUpdate);

                    NewLogMorMam logMorMam = new NewLogMorMam();

                    logMorMam.RegisteredByEmployeeObjectiveId = OperationContractParameters.CurrentSystemFormalEmployeeObjectiveId.Value;
                    logMorMam.ApplicationValue = (short)OperationContractParameters.Application.Value;
                    logMorMam.ClientIpAddress = OperationContractParameters.ClientIpAddress.Trim();
                    logMorMam.NewFormDataFarsiContent = string.Empty;
                    logMorMam.OperationDateTimeGregorian = now;
                    logMorMam.OperationTypeValue = (short)OperationTypeForSystemFormalEmployeeEnumeration.Update;
                    // The log identifies the employee through the existing record's
                    // DalnoroEmployeeObjectiveId, not through the searched employee id.
                    logMorMam.DalnoroEmployeeObjectiveId = existingMorMam.DalnoroEmployeeObjectiveId;

                    // Year, dates, description and creation date are copied from the stored
                    // record, not from this call's register date. The log therefore shows the
                    // record's existing values next to the new counts.
                    logMorMam.NewMorMamYearPersianIntValue = existingMorMam.MorMamYearPersianIntValue;
                    logMorMam.NewRegisteredAtGregorianDate = existingMorMam.RegisteredAtGregorianDate;

                    logMorMam.NewDefinitivenessMonthPersianIntValue = existingMorMam.DefinitivenessMonthPersianIntValue;
                    logMorMam.NewDefinitivenessDateGregorian = existingMorMam.DefinitivenessDateGregorian;

                    logMorMam.NewProhibitedIncreaseOrDecreaseNumberRequested = morMamStatusValue;
                    logMorMam.NewProhibitedIncreaseOrDecreaseNumberRemained = morMamStateValue;

                    logMorMam.NewDailyBaseExtraFoodExpensePaymentDescription = existingMorMam.DailyBaseExtraFoodExpensePaymentDescription;
                    logMorMam.NewOperationCreationDatePersianIntValue = existingMorMam.OperationCreationDatePersianIntValue;
                    // The log records Loaded as the status, although the update record above sets
                    // no status.
                    logMorMam.NewMorMamStatusValue = (short)MorMamStatusEnumeration.Loaded;

                    logMorMam.NewMorMamBabatComments = babat;

                    logMorMam.NewGeneratedByValue = generatedByWcfServiceValue;

                    // Links the log to the updated record; the create path has no such link.
                    logMorMam.NewMorMamObjectiveId = existingMorMam.ObjectiveId;

                    // This path uses Insert, whereas the create path uses ConvertInsert.
                    string exceptionInLogByInsert = logMorMamRepository.Insert(logMorMam);
                    aggregatedErrors.Append(exceptionInLogByInsert);
                }
            }

            // The text is empty when every repository call returned empty or null text.
            string finalExcp = aggregatedErrors.ToString();

            // ExceptionMessage is overwritten only when some error text exists. Otherwise any
            // earlier value stays, and the method never throws for these errors.
            if (finalExcp.HasValue())
            {
                ProfileInformation.OperationResult.ExceptionMessage = finalExcp;
            }
        }
    }
}
