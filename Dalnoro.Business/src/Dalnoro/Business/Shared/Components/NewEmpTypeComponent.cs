/*
 * Validates, normalizes and saves employee type records through a repository taken from the shared
 * factory, and writes a change-log entry inside the same transaction scope as each add, update or
 * delete. An add first resets the cardex auto-increment fields that do not belong to the chosen
 * increment type. It then checks ranges and that the number is new, computes CardexAutoIncValue,
 * and inserts. An update loads the stored record by number, merges it with the incoming record
 * using an exception list of fields, and then validates, recomputes, saves and returns the stored
 * record. Every lookup by number goes through a filtered repository search.
 */
using System;
using System.Text;
using System.Linq;
using System.Transactions;
using System.ServiceModel;
using System.Collections.Generic;

using Dalnoro.Common;
using Dalnoro.Data.Shared;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

using ServiceShared;

namespace Dalnoro.Business.Shared.Components
{
    /// <summary>
    /// Each instance is tied to one call's SharedParameters, which are passed to every change-log
    /// insert.
    /// </summary>
    public class NewEmpTypeComponent : NewBaseComponent
    {
        /// <summary>
        /// Created once in the constructor and shared by all searches and writes of this instance.
        /// </summary>
        private readonly IEmpTypeRepository objEmpTypeRep;

        public NewEmpTypeComponent(ISharedRepositoryFactory repositoryFactory, SharedParameters currentCallSharedParameter) : base(repositoryFactory, currentCallSharedParameter)
        {
            this.objEmpTypeRep = this.repositoryFactory.CreateEmpTypeRepository();
        }

        #region Methods

        #region Add-Update-Delele Methods

        /// <summary>
        /// Normalization runs before validation, so a CardexAutoInc of zero is already replaced by
        /// CardexAutoIncTime when the enum check sees it. The existence check runs last, so invalid
        /// input fails without a database lookup.
        /// </summary>
        public NewEmpType AddEmpType(NewEmpType entity)
        {
            CheckEmpTypeCardexForAdd(entity);
            ScreenConstraint(entity);
            this.CheckEmpTypeTypeForAdd(entity);

            // Derived only after validation, so the value comes from fields whose ranges have been
            // checked.
            entity.CardexAutoIncValue = CardexAutoIncMonth(entity);

            var iLogChangeDataRepository = this.repositoryFactory.CreateLogChangeDataRepository();

            // The insert and its log entry share one scope; if either throws, Complete is skipped
            // and disposing the scope rolls both back.
            using (var transaction = TransactionScopeHelper.CreateTransactionScope())
            {
                this.objEmpTypeRep.AddEmpType(entity);
                iLogChangeDataRepository.InsertNewLog(entity, ChangeTypesForLog.Add, this.CurrentCallSharedParameter);

                transaction.Complete();
            }

            return (entity);
        }

        /// <summary>
        /// Throws RecordPhysicallyDeletedBefore when no stored record has the incoming number. The
        /// stored record, not the argument, is the one saved and returned.
        /// </summary>
        public NewEmpType UpdateEmpType(NewEmpType entity)
        {
            CheckEmpTypeCardexForUpdate(entity);

            var empTypeList = new List<int>();
            empTypeList.Add(entity.EmpTypeNumber);


            // The search returns at most the records matching this single number; FirstOrDefault
            // yields null when there are none.
            var dbEntity = this.GetEmpTypeCollection(empTypeList).FirstOrDefault();
            
            if (dbEntity == null)
            {
                throw new FaultException<OperationResult>(new OperationResult(OperationResultStatus.RecordPhysicallyDeletedBefore, 17, DalnoroShareConceptsResource.NotFoundedEntity + " " + entity.EmpTypeNumber), DalnoroShareConceptsResource.NotFoundedEntity);
            }

            // Must run before validation, because ScreenConstraint and CardexAutoIncMonth read the
            // stored record after the merge.
            CheckEntityChangeForUpdate(dbEntity, entity);

            ScreenConstraint(dbEntity);
            CheckEmpTypeTypeForUpdate(dbEntity);
            dbEntity.CardexAutoIncValue = CardexAutoIncMonth(dbEntity);

            var iLogChangeDataRepository = this.repositoryFactory.CreateLogChangeDataRepository();

            using (var transaction = TransactionScopeHelper.CreateTransactionScope())
            {
                this.objEmpTypeRep.UpdateEmpType(dbEntity);
                iLogChangeDataRepository.InsertNewLog(dbEntity, ChangeTypesForLog.Edit, this.CurrentCallSharedParameter);

                transaction.Complete();
            }

            return (dbEntity);
        }

        /// <summary>
        /// Numbers in EmpTypeNoCanNotDeleteList are rejected before any lookup. A number with no
        /// stored record raises RecordPhysicallyDeletedBefore.
        /// </summary>
        public void DeleteEmpType(int empTypeNumber)
        {
            if (ConstGeneralEmpType.EmpTypeNoCanNotDeleteList.Contains(empTypeNumber))
            {
                throw new FaultException<OperationResult>(new OperationResult(OperationResultStatus.GeneralEmpTypeCanNotDelete, 18, DalnoroShareConceptsResource.GeneralEmpTypeCanNotDelete + this.CommonResources.OpenParentheses + empTypeNumber), DalnoroShareConceptsResource.GeneralEmpTypeCanNotDelete);
            }

            var empTypeList = new List<int>();
            empTypeList.Add(empTypeNumber);

            var dbEntity = this.GetEmpTypeCollection(empTypeList).FirstOrDefault();

            if (dbEntity == null)
            {
                throw new FaultException<OperationResult>(new OperationResult(OperationResultStatus.RecordPhysicallyDeletedBefore, 19, DalnoroShareConceptsResource.NotFoundedEntity + " " + empTypeNumber), DalnoroShareConceptsResource.NotFoundedEntity);
            }

            var iLogChangeDataRepository = this.repositoryFactory.CreateLogChangeDataRepository();

            using (var transaction = TransactionScopeHelper.CreateTransactionScope())
            {
                // The log is written from the loaded record before the row is removed, and both
                // steps commit or roll back together.
                iLogChangeDataRepository.InsertNewLog(dbEntity, ChangeTypesForLog.Delete, this.CurrentCallSharedParameter);
                this.objEmpTypeRep.DeleteEmpType(empTypeNumber);
                transaction.Complete();
            }
        }

        #endregion

        #region Search Methods

        /// <summary>
        /// ReplaceTodays is skipped for a null argument. The count is taken by loading the full
        /// result list from SearchInEmpType, so it costs as much as the search itself.
        /// </summary>
        public int SearchEmpTypeCount(PagingData<EmpTypeFilter, EmpTypeSortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                this.ReplaceTodays(searchInfo);
            }

            return (this.SearchInEmpType(searchInfo).Count);
        }

        public List<NewEmpType> SearchInEmpType(PagingData<EmpTypeFilter, EmpTypeSortEnumeration> searchInfo)
        {
            return (this.objEmpTypeRep.SearchIn(searchInfo));
        }

        public List<NewEmpTypeSummary> SearchInEmpTypeSummaryInfo(PagingData<EmpTypeFilter, EmpTypeSortEnumeration> searchInfo)
        {
            return objEmpTypeRep.SearchInSummaryInfo(searchInfo);
        }

        /// <summary>
        /// Returns an empty list for a null or empty input without querying. Otherwise it builds
        /// default paging data whose only filter is the number list.
        /// </summary>
        internal List<NewEmpType> GetEmpTypeCollection(List<int> empTypeList)
        {
            if (CollectionHelper.IsCollectionNullOrEmpty(empTypeList))
            {
                return (new List<NewEmpType>());
            }

            var searchInfo = new PagingData<EmpTypeFilter, EmpTypeSortEnumeration>();

            var entityFilter = new EmpTypeFilter();

            entityFilter.EmpTypeNumberList = empTypeList;
            searchInfo.FilterData = entityFilter;

            return (this.SearchInEmpType(searchInfo));
        }

        /// <summary>
        /// Unlike GetEmpTypeCollection, this has no empty-list guard, so a null or empty list goes
        /// straight into the filter passed to the repository.
        /// </summary>
        internal List<NewEmpTypeSummary> GetEmpTypeSummaryCollection(List<int> empTypeList)
        {
            var searchInfo = new PagingData<EmpTypeFilter, EmpTypeSortEnumeration>();

            var entityFilter = new EmpTypeFilter();
            
            entityFilter.EmpTypeNumberList = empTypeList;
            searchInfo.FilterData = entityFilter;

            return (this.SearchInEmpTypeSummaryInfo(searchInfo));
        }

        #endregion

        #region Check BL

        /// <summary>
        /// A null entity throws EntityNotFoundInDB at once. Every other failed check is collected,
        /// so one fault reports all failing statuses together.
        /// </summary>
        private static void ScreenConstraint(NewEmpType entity)
        {
            var errorBuilder = new StringBuilder();
            var errorResult = new List<OperationResultStatus>();

            if (entity == null)
            {
                throw new FaultException<OperationResult>(new OperationResult(OperationResultStatus.EntityNotFoundInDB, 20), DalnoroShareConceptsResource.EntityNotFoundInDB);
            }

            if (NullConstants.IsNullOrWhiteSpace(entity.Title))
            {
                errorResult.Add(OperationResultStatus.EmpTypeTitleIsNull);
            }

            if (entity.EmpTypeNumber <= 0)
            {
                errorResult.Add(OperationResultStatus.EmpTypeNumberIsWrong);
            }

            if (!Enum.IsDefined(typeof(CardexAutoIncEnumeration), entity.CardexAutoInc))
            {
                errorResult.Add(OperationResultStatus.CardexAutoIncIsWrong);
            }

            if (!Enum.IsDefined(typeof(SavedMorTypeEnumeration), entity.SavedMorType))
            {
                errorResult.Add(OperationResultStatus.SavedMorTypeIsWrong);
            }

            // The three parent flags must pass CheckRange with bounds 0 and 1.
            if (!NumericValidation.CheckRange(entity.IsParentDayPaymentNotAffect, 0, 1))
            {
                errorResult.Add(OperationResultStatus.IsParentDayPaymentNotAffectWrong);
            }

            if (!NumericValidation.CheckRange(entity.IsParentDayPaymentCoversWrkngHrs, 0, 1))
            {
                errorResult.Add(OperationResultStatus.IsParentDayPaymentCoversWrkngHrsIsWrong);
            }

            if (!NumericValidation.CheckRange(entity.IsParentTransAndRightSuspended, 0, 1))
            {
                errorResult.Add(OperationResultStatus.IsParentTransAndRightSuspendedIsWrong);
            }

            // Day time, month days and year days are bounded by the work-hour and work-day limits
            // in GeneralDefinitions.
            if (!NumericValidation.CheckRange(entity.CardexAutoIncPerDayTime, 0, GeneralDefinitions.MaxWorkHourInDay))
            {
                errorResult.Add(OperationResultStatus.CardexAutoIncPerDayTimeIsWrong);
            }

            if (!NumericValidation.CheckRange(entity.CardexAutoIncPerMonthDay, 0, GeneralDefinitions.MaxWorkDayInMonth))
            {
                errorResult.Add(OperationResultStatus.CardexAutoIncPerMonthDayIsWrong);
            }

            if (!NumericValidation.CheckRange(entity.CardexAutoIncPerYearDay, 0, GeneralDefinitions.MaxWorkDayInYear))
            {
                errorResult.Add(OperationResultStatus.CardexAutoIncPerYearDayIsWrong);
            }


            // With no collected errors the entity is accepted and nothing is thrown.
            if (errorResult.Count <= 0)
            {
                return;
            }

            errorBuilder.Append(DalnoroShareConceptsResource.EntityNotFoundInDB + " " + entity.EmpTypeNumber);
            throw new FaultException<OperationResult>(new OperationResult(errorResult), errorBuilder.ToString());
        }

        /// <summary>
        /// Rejects a number that is already stored with EntityAlreadyExistsInDB. It also rejects
        /// any number in EmpTypeNoCanNotDeleteList, using the GeneralEmpTypeCanNotDelete status
        /// even though this is an add.
        /// </summary>
        private void CheckEmpTypeTypeForAdd(NewEmpType entity)
        {
            var empTypeList = new List<int>();

            empTypeList.Add(entity.EmpTypeNumber);

            var dbEntity = GetEmpTypeCollection(empTypeList).FirstOrDefault();

            if (dbEntity != null)
            {
                throw new FaultException<OperationResult>(new OperationResult(OperationResultStatus.EntityAlreadyExistsInDB, 21, DalnoroShareConceptsResource.EntityAlreadyExistsInDB + " " + entity.EmpTypeNumber), DalnoroShareConceptsResource.EntityAlreadyExistsInDB);
            }

            if (ConstGeneralEmpType.EmpTypeNoCanNotDeleteList.Contains(entity.EmpTypeNumber))
            {
                throw new FaultException<OperationResult>(new OperationResult(OperationResultStatus.GeneralEmpTypeCanNotDelete, 22, DalnoroShareConceptsResource.GeneralEmpTypeCanNotDelete + this.CommonResources.OpenParentheses + entity.EmpTypeNumber), DalnoroShareConceptsResource.GeneralEmpTypeCanNotDelete);
            }
        }

        /// <summary>
        /// Called from UpdateEmpType with the merged record; it has no checks, so it never throws.
        /// </summary>
        private static void CheckEmpTypeTypeForUpdate(NewEmpType entity)
        {
        }

        #region Check BL For Calc

        /// <summary>
        /// Mutates the incoming entity in place. A CardexAutoInc of zero becomes CardexAutoIncTime
        /// with day time cleared, and the switch zeroes the fields of the two increment types that
        /// were not chosen.
        /// </summary>
        private static void CheckEmpTypeCardexForAdd(NewEmpType entity)
        {
            if (entity.CardexAutoInc == 0)
            {
                entity.CardexAutoInc = GeneralDefinitions.CardexAutoIncTime;
                entity.CardexAutoIncPerDayTime = 0;
            }

          
            // An increment type value outside the three cases leaves all per-period fields as
            // sent.
            switch ((CardexAutoIncTypeEnumeration)entity.CardexAutoIncType)
            {
                case CardexAutoIncTypeEnumeration.AutoIncDays:

                    entity.CardexAutoIncPerMonthDay = 0;
                    entity.CardexAutoIncPerMonthTime = 0;
                    entity.CardexAutoIncPerYearDay = 0;
                    entity.CardexAutoIncPerYearTime = 0;
                    break;
                case CardexAutoIncTypeEnumeration.AutoIncTimeOfMonth:
                    entity.CardexAutoIncPerYearDay = 0;
                    entity.CardexAutoIncPerYearTime = 0;
                    entity.CardexAutoIncPerDayTime = 0;
                    break;
                case CardexAutoIncTypeEnumeration.AutoIncTimeOfYear:
                    entity.CardexAutoIncPerMonthDay = 0;
                    entity.CardexAutoIncPerMonthTime = 0;
                    entity.CardexAutoIncPerDayTime = 0;
                    break;
            }
            // Writes the standard current-date value from CommonResources into the entity's date
            // fields after the cardex fields are settled.
            entity.WriteStandardDateTimeToOriginalFieldsWithException(CommonResources.CurrentDateTimeSql1);
        }

        /// <summary>
        /// Called first in UpdateEmpType; it has no body, so the incoming entity is passed on
        /// unchanged.
        /// </summary>
        private static void CheckEmpTypeCardexForUpdate(NewEmpType entity)
        {
        }

        /// <summary>
        /// Builds the list of field names passed to both the date-stamping and the overwrite calls
        /// below. The same name can be added twice; for example, CardexAutoInc of zero with
        /// AutoIncDays adds AutoIncPerMonthDay twice.
        /// </summary>
        private static void CheckEntityChangeForUpdate(NewEmpType dbEntity,
            NewEmpType entity)
        {
            var exceptionList = new List<string>();

            // For the default employee type, Title is added to the exception list.
            if (entity.EmpTypeNumber == ConstGeneralEmpType.DefaultEmpTypeNo)
            {
                exceptionList.Add("Title");
            }

            if (entity.CardexAutoInc == 0)
            {
                exceptionList.Add("AutoIncPerMonthDay");
                exceptionList.Add("AutoIncPerMonthTime");
                exceptionList.Add("AutoIncPerYearDay");
                exceptionList.Add("AutoIncPerYearTime");

                exceptionList.Add("AutoIncPerDayTime");
                exceptionList.Add("AutoIncPerDayInputType");
            }


            // Adds the field names of the two increment types that were not chosen, mirroring the
            // fields that CheckEmpTypeCardexForAdd zeroes on add.
            switch ((CardexAutoIncTypeEnumeration)entity.CardexAutoIncType)
            {
                case CardexAutoIncTypeEnumeration.AutoIncDays:
                    exceptionList.Add("AutoIncPerMonthDay");
                    exceptionList.Add("AutoIncPerMonthTime");
                    exceptionList.Add("AutoIncPerYearDay");
                    exceptionList.Add("AutoIncPerYearTime");
                    break;
                case CardexAutoIncTypeEnumeration.AutoIncTimeOfMonth:
                    exceptionList.Add("AutoIncPerDayTime");
                    exceptionList.Add("AutoIncPerYearDay");
                    exceptionList.Add("AutoIncPerYearTime");
                    break;
                case CardexAutoIncTypeEnumeration.AutoIncTimeOfYear:
                    exceptionList.Add("AutoIncPerDayTime");
                    exceptionList.Add("AutoIncPerMonthDay");
                    exceptionList.Add("AutoIncPerMonthTime");
                    break;
            }


            // Both calls receive the same list, so any field named in it is treated the same way
            // by each.
            entity.WriteStandardDateTimeToOriginalFieldsWithException<NewEmpType>(exceptionList);

            entity.OverWriteValuesWithExceptionList(dbEntity, exceptionList);
        }

        /// <summary>
        /// Returns zero for any increment type outside the three cases. Writing T for
        /// CardexAutoIncTime, month day 2 and month time 30 give (2*T+30)*MaxWorkDayInMonth/T.
        /// Multiplying before the integer division keeps the minutes part, and the division
        /// truncates toward zero.
        /// </summary>
        private static int CardexAutoIncMonth(NewEmpType entity)
        {
            int cardexAutoInc = 0;

            switch ((CardexAutoIncTypeEnumeration) entity.CardexAutoIncType)
            {
                case CardexAutoIncTypeEnumeration.AutoIncDays:
                    // Element 1 of the split is scaled by CardexAutoIncTime and element 0 is
                    // added. For example, elements [15, 3] give 3*T+15.
                    var cardexDay = DalnoroDateAndTimeMethods.SplitTime(entity.CardexAutoIncPerDayTime);
                    var cardexSec = cardexDay[0];
                    cardexAutoInc = cardexDay[1]*(GeneralDefinitions.CardexAutoIncTime) +
                                    cardexSec;
                    break;
                case CardexAutoIncTypeEnumeration.AutoIncTimeOfMonth:
                    cardexAutoInc = ((entity.CardexAutoIncPerMonthDay*
                                      GeneralDefinitions.CardexAutoIncTime) +
                                    entity.CardexAutoIncPerMonthTime)*
                                   GeneralDefinitions.MaxWorkDayInMonth/
                                   GeneralDefinitions.CardexAutoIncTime;
                    break;
                case CardexAutoIncTypeEnumeration.AutoIncTimeOfYear:
                    // Same form as the month case, with the year day and time fields scaled by
                    // MaxWorkDayInYear instead of MaxWorkDayInMonth.
                    cardexAutoInc = ((entity.CardexAutoIncPerYearDay*
                                      GeneralDefinitions.CardexAutoIncTime) +
                                    entity.CardexAutoIncPerYearTime)*
                                   GeneralDefinitions.MaxWorkDayInYear/
                                   GeneralDefinitions.CardexAutoIncTime;
                    break;
            }

            return cardexAutoInc;
        }
        #endregion


        #endregion

        #endregion
    }
}
