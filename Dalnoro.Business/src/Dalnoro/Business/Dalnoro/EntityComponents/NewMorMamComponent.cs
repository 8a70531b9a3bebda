/*
 * Adds, bulk-adds and edits daily movement records (MorMam) for employees. The add paths hand
 * their records to SaveMorMams and filter what it returns by HasChanges. The edit path runs in a
 * fixed order: check the employee, find the stored record in the entity's date range, validate,
 * update the stored record's timing fields, save it with an update log in one transaction, then
 * start live calculations. Both repositories are taken once from the factory in the constructor
 * and shared by every method.
 */
using Dalnoro.ServiceShared.Dto.Dalnoro;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Data.Repositories;
using Dalnoro.Data.Shared;
using ServiceShared;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.ServiceShared.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using ServiceShared.ServiceLayerShared;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewMorMamComponent : NewBaseComponent
    {
        readonly IMorMamRepository morMamRepository;
        readonly ILogMorMamRepository logMorMamRepository;
        /// <summary>
        /// The repository factory, the shared factory and SharedParameter are passed on to base and
        /// reused when the edit path creates helper components.
        /// </summary>
        public NewMorMamComponent(IDalnoroRepositoryFactory dalnoroRepositoryFactory, ISharedRepositoryFactory sharedRepositoryFactory, SharedParameters currentCallSharedParameter)
            : base(dalnoroRepositoryFactory, sharedRepositoryFactory, currentCallSharedParameter)
        {
            this.morMamRepository =
                dalnoroRepositoryFactory.GetRepository<IMorMamRepository>();


            this.logMorMamRepository =
                dalnoroRepositoryFactory.GetRepository<ILogMorMamRepository>();
        }
        #region Add

        /// <summary>
        /// جهت فراخوانی عملیات محاسبه پس از درج
        /// </summary>
        public NewMorMam AddDailyMorMamForceSave(NewMorMam entity)
        {
            // The entity is wrapped in a list so it can share the bulk save path. The result is
            // the first record whose HasChanges is set, or null if none is.
            var records = new List<NewMorMam> { entity };
            SaveMorMams(records);
            return (records.Where(q => q.HasChanges)).FirstOrDefault();
        }

        /// <summary>
        /// اضافه گروهی با ذخیره گروهی
        /// </summary>
        public List<NewMorMam> AddBulkDailyMorMamForceSave(List<NewMorMam> entities)
        {
            // Only records with HasChanges set come back, so records the save left unchanged are
            // dropped from the result.
            return (SaveMorMams(entities)
                        .Where(q => q.HasChanges)).ToList();
        }

        /// <summary>
        /// Unlike the ForceSave variants, the whole save result is returned unfiltered.
        /// </summary>
        public NewMorMamSaveResult AddBulkDailyMorMamSkipFail(List<NewMorMam> entities)
        {
            return (SaveMorMams(entities));
        }

        #endregion
        #region Edit

        public NewMorMam EditDailyMorMam(NewMorMam entity)
        {
            // A null entity is rejected before NormalizeMorMam or any property access can
            // dereference it.
            if (entity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.ArgumentNullException);
            }

            NormalizeMorMam(entity);

            var employeeRepository = new NewDalnoroEmployeeComponent(DalnoroRepoFactory, SharedRepoFactory, SharedParameter);

            var employeeIds = new List<long>();
            employeeIds.Add(entity.CardJoinCardReadLogPerson_JoinEmp.EmployeeId);

            // The summary is looked up for the single employee on the card log join. If nothing
            // comes back, the edit stops with a message naming that employee id.
            var newkaraEmployeeSummary = (from t in employeeRepository.GetDalnoroEmployeeSummary(employeeIds, false, null)
                                          select t).FirstOrDefault();

            if (newkaraEmployeeSummary == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.MessageDefined, string.Format("فردی با شماره سریال {0} در سیستم وجود ندارد", entity.CardJoinCardReadLogPerson_JoinEmp.EmployeeId));
            }

            // Paging is turned off so the filter searches every matching record. The first match
            // for this employee within the entity's start and end dates becomes the record that is
            // edited and saved.
            var morMamFilterPagingData = new PagingData<MorMamFilter, MorMamSortEnumeration>
                            {
                                IsPagingEnabled = false
                            };
            var selectedMorMamFilter = new MorMamFilter();

            var employeeIds2 = new List<long>();
            employeeIds2.Add(entity.CardJoinCardReadLogPerson_JoinEmp.EmployeeId);

            selectedMorMamFilter.ExtensionFilter.EmployeeIds = employeeIds2;
            selectedMorMamFilter.PersianDates.StartDate = entity.PersianDates.StartDate;
            selectedMorMamFilter.PersianDates.EndDate = entity.PersianDates.EndDate;

            morMamFilterPagingData.FilterExpression = selectedMorMamFilter;

            var newDalnoroMorMamResult = (from t in GetMorMams(morMamFilterPagingData) select t).FirstOrDefault();

            // If the employee has no stored record in the date range, nothing is updated.
            if (newDalnoroMorMamResult == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.MessageDefined, string.Format("ترددی یافت نشد برای شماره سریال {0}",entity.CardJoinCardReadLogPerson_JoinEmp.EmployeeId));
            }
            //=========دریافت وضعیت کارت ویژه و نوع آن
            var cardComponent = new NewCardComponent(DalnoroRepoFactory, SharedRepoFactory, SharedParameter);
            var newParamFileComponent = new NewParamFileComponent(DalnoroRepoFactory, SharedRepoFactory, SharedParameter);

            // The permitted card numbers are fetched once and passed to the extended card-number
            // validation below.
            var speCardNumbers = cardComponent.GetPermittedCardNumbers();

            //=========بررسی تراکنشهای انجام شده
            var checkTransnResult = ValidateNewMorMam(entity, newkaraEmployeeSummary.NewWorkDataEmployeeWorkInfo, newParamFileComponent, false);
            var checkCardExitenceResult = ValidateCardNumbersExtended(entity, speCardNumbers, false);

            // This runs after the stored record is found and validation is done, and before the
            // type-specific timing fields are set.
            CopyIssueDate(newDalnoroMorMamResult, entity);

            // Only a Mission record gets a computed HourlyCardNumber. Every other type gets its
            // motion date and time taken from RegDate and has HourlyCardNumber cleared.
            if (entity.MorMamTypeForCalculateTimeValue == (int)MorMamTypeForCalculateTime.Mission)
            {
                //=========محاسبه تاریخ مقطع حرکت
                var newDalnoroWorkData = (from t in new NewDataOrganizer(new List<long> {newkaraEmployeeSummary.EmployeeId},
                    entity.RegDate, entity.PersianDates.TimeToPersianDateTime(), this.SharedParameter, false, DalnoroRepoFactory, SharedRepoFactory).GetTimeModuleAndWorkData() select t).First();


                // The work data covers the span from RegDate to the entity's end time. The
                // computed total time is turned into a decimal and divided by 60.
                newDalnoroMorMamResult.HourlyCardNumber =
                    (decimal)CalculateMorMamTotalTime((MorMamTypeForCalculateTime)(entity
                        .MorMamTypeForCalculateTimeValue),
                        entity.RegDate, entity.PersianDates.TimeToPersianDateTime(), newDalnoroWorkData) / 60;

                // The quotient is scaled by 100/60. For example, a total of 90 gives 90/60 = 1.5,
                // and then 1.5 × 100 / 60 = 2.5.
                newDalnoroMorMamResult.HourlyCardNumber =
                    (decimal) ((newDalnoroMorMamResult.HourlyCardNumber * 100)/60);
            }
            else
            {
                newDalnoroMorMamResult.MotionDate = entity.RegDate.TimeToPersianDateTime();
                newDalnoroMorMamResult.MotionTime = entity.RegDate.TimeToPersianDateTime(true);
                newDalnoroMorMamResult.HourlyCardNumber = null;
            }
            //==============ذخیره سازی
            using (var ts = new TransactionScope())
            {
                // The save and the update log share one scope. If either one throws, Complete is
                // skipped and disposing the scope rolls both back.
                morMamRepository.Save(new List<NewMorMam> { newDalnoroMorMamResult });
                logMorMamRepository.AddLog(newDalnoroMorMamResult, this.SharedParameter, ChangeTypesForLog.Update);
                ts.Complete();
            }

            #region LiveCalc

            // Live calculations start only after the transaction commits. They run for the
            // entity's Id and, when the saved record has a MonLogDayId, a second time for that
            // daily log id.
            var liveMadule = LiveCalcModuleProvider.GetLiveMadule();

            //محاسبه محاسبات زنده برای نتیجه های محاسباتی که به شناسه پردازش زنده مربوط هستند
            var autoCalcInsertData = LiveCalcModuleProvider.GetAutoCalcData();
            autoCalcInsertData.AdditionalId = entity.Id;
            autoCalcInsertData.CalcDate = PersianDateTime.Now;
            liveMadule.InvokeCalc(autoCalcInsertData);
            if (newDalnoroMorMamResult.MonLogDayId != null)
            {
                var autoCalcInsertDataForDaily = LiveCalcModuleProvider.GetAutoCalcData();
                autoCalcInsertDataForDaily.AdditionalId = newDalnoroMorMamResult.MonLogDayId.Value;
                autoCalcInsertDataForDaily.CalcDate = PersianDateTime.Now;
                liveMadule.InvokeCalc(autoCalcInsertDataForDaily);
            }
            #endregion
            // The value returned is the stored record as updated and saved, not the entity that
            // was passed in.
            return newDalnoroMorMamResult;
        }

        #endregion
    }
}
