/*
 * Manages report subtitle records keyed by ReportCode: add, update, delete and paged search, with
 * every write checked and recorded in a change log. All reads go through SearchInReportSubtitle.
 * GetSubtitlesByCodes wraps it with a ReportCodeInList filter so that add, update and delete can
 * look up one record by its code. Writes run their preconditions first, outside any transaction,
 * and then pair the repository call with a change-log entry inside one TransactionScope, so both
 * commit together or neither does. A validation failure or a missing or duplicate code is reported
 * by throwing the result of FaultExceptionList.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Transactions;
using Dalnoro.Common;
using Dalnoro.Data.CustomValidation;
using Dalnoro.Data.Shared;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using ServiceShared;
using Singletons;

namespace Dalnoro.Business.Shared.Components
{
    #region NewReportSubtitle
    /// <summary>
    /// NewReportSubtitleComponent implementation
    /// </summary>
    public class NewReportSubtitleComponent : NewBaseComponent
    {
        /// <summary>
        /// Subtitle repository built once in the constructor from the caller's shared parameters
        /// and used for every read and write made by this instance.
        /// </summary>
        private readonly IReportSubtitleRepository _newReportSubtitleRepository;
        public NewReportSubtitleComponent(ISharedRepositoryFactory repositoryFactory, SharedParameters currentCallSharedParameter) : base(repositoryFactory, currentCallSharedParameter)
        {
            _newReportSubtitleRepository = repositoryFactory.CreateReportSubtitleRepository(CurrentSharedParameter);
        }


        /// <summary>
        /// Rejects the entity if validation fails or a stored record already has the same
        /// ReportCode. It then writes the add log and the row together and returns the same
        /// instance it was given.
        /// </summary>
        public NewReportSubtitle AddReportSubtitle(NewReportSubtitle entity)
        {
            Precondition_SelectionChange(entity);
            Precondition_CheckIfThereIsIdentityFieldValue(entity);
            Precondition_Addition(entity);
            var logChangeDataRepository = RepositoryFactory.CreateLogChangeDataRepository(CurrentSharedParameter);

            // If either write throws, Complete is never reached, and disposing the scope rolls
            // back both the log entry and the row.
            using (var transaction = new TransactionScope())
            {
                logChangeDataRepository.InsertNewLog(entity, ChangeTypesForLog.Add, CurrentSharedParameter);
                _newReportSubtitleRepository.Insert(entity);

                transaction.Complete();
            }
            return entity;
        }

        /// <summary>
        /// Loads the stored record by ReportCode and copies the request onto it. It then validates
        /// the merged record and saves it with an update log. A code with no stored record throws
        /// DatabaseNoRecordFound.
        /// </summary>
        public NewReportSubtitle UpdateReportSubtitle(NewReportSubtitle entity)
        {
            Precondition_ConcurrenceProblemCheck(entity);
                var entityIdList = new List<int>();
                entityIdList.Add( entity.ReportCode );
                var itemFromDb = GetSubtitlesByCodes(entityIdList).FirstOrDefault();
            if (itemFromDb == null)
            {
                throw FaultExceptionList(OperationResultStatus.DatabaseNoRecordFound,
                    $"{nameof(NewReportSubtitleComponent)} : {nameof(UpdateReportSubtitle)}" + entity.ReportCode);
            }
            var item = itemFromDb;
            /* fill items with new entity 'entity' mean user requested item.
                */
            CompareCurrentEntityByDatabaseEntity(item, entity);
            // Validation runs on the merged record rather than on the raw request, so it checks
            // the values that will actually be written.
            Precondition_CheckIfThereIsIdentityFieldValue(item);
            Precondition_Update(item);
            var logChangeDataRepository = RepositoryFactory.CreateLogChangeDataRepository(CurrentSharedParameter);

            using (var transaction = new TransactionScope())
            {
                _newReportSubtitleRepository.Update(item);
                // The log is written after the update, so it records the merged values; both
                // writes share the scope.
                logChangeDataRepository.InsertNewLog(item, ChangeTypesForLog.Update, CurrentSharedParameter);

                transaction.Complete();
            }
            return entity;
        }

        /// <summary>
        /// Looks up the record first, so a missing code throws DatabaseNoRecordFound and the delete
        /// log holds the full stored record rather than only its code.
        /// </summary>
        public void DeleteReportSubtitle(int reportCode)
        {
                var entityIdList = new List<int>();
                entityIdList.Add( reportCode );
                var itemFromDb = GetSubtitlesByCodes(entityIdList).FirstOrDefault();
            if (itemFromDb == null)
            {
                throw FaultExceptionList(OperationResultStatus.DatabaseNoRecordFound,
                    $"{nameof(NewReportSubtitleComponent)} : {nameof(DeleteReportSubtitle)}" + reportCode);
            }
            var logChangeDataRepository = RepositoryFactory.CreateLogChangeDataRepository(CurrentSharedParameter);
            using (var transaction = new TransactionScope())
            {
                logChangeDataRepository.InsertNewLog(itemFromDb, ChangeTypesForLog.Delete, CurrentSharedParameter);
                _newReportSubtitleRepository.Delete(reportCode);
                transaction.Complete();
            }
        }

        public List<NewReportSubtitle> SearchInReportSubtitle(PagingData<ReportSubtitleFilter,ReportSubtitleSortEnumeration> searchInfo)
        {
                return _newReportSubtitleRepository.Search(searchInfo);
        }
        public int SearchReportSubtitleCount(PagingData<ReportSubtitleFilter,ReportSubtitleSortEnumeration> searchInfo)
        {
                return _newReportSubtitleRepository.SearchCount(searchInfo);
        }

        /// <summary>
        /// Returns a new empty list without querying when IsCollectionNullOrEmpty holds for the
        /// input. Otherwise it searches with a ReportCodeInList filter and default paging and sort.
        /// The callers in this class pass a single code and take FirstOrDefault.
        /// </summary>
        internal List<NewReportSubtitle> GetSubtitlesByCodes(List<int> selectedIdEntities)
        {
            if (selectedIdEntities.IsCollectionNullOrEmpty())
            {
                return new List<NewReportSubtitle>() ;
            }
                var searchInfo = new PagingData<ReportSubtitleFilter,ReportSubtitleSortEnumeration>()
                {
                    Filter= new ReportSubtitleFilter()
                    {
                        ReportCodeInList= selectedIdEntities,
                    },
                };
                var entities = this.SearchInReportSubtitle(searchInfo);
                return entities;
        }

        private static void Precondition_ConcurrenceProblemCheck(NewReportSubtitle valueToInsert)
        {
        }

        /// <summary>
        /// Throws ItemWithThisIdIsExistBefore when a stored record already has the new ReportCode,
        /// so add rejects a duplicate code.
        /// </summary>
        private void Precondition_Addition(NewReportSubtitle valueToInsert)
        {
            var entityIdList = new List<int>();
            entityIdList.Add( valueToInsert.ReportCode );
            var newDataFromServer = GetSubtitlesByCodes(entityIdList).FirstOrDefault();
            if (newDataFromServer != null)
            {
                throw FaultExceptionList(OperationResultStatus.ItemWithThisIdIsExistBefore, $"{nameof(NewReportSubtitleComponent)} : {nameof(Precondition_Addition)}_{nameof(valueToInsert.ReportCode)}" + valueToInsert.ReportCode);
            }

        }

        /// <summary>
        /// A null entity throws EnteredFailed at once. Otherwise every problem is collected before
        /// throwing, so one fault reports them all. For example, Subtitle "  " with ReportCode 0
        /// yields both RequiredFieldIsEmpty and InvalidIdentityValue.
        /// </summary>
        private static void Precondition_CheckIfThereIsIdentityFieldValue(NewReportSubtitle currentObjInListNewDataStructure)
        {
            if (currentObjInListNewDataStructure == null)
            {
                throw FaultExceptionList(OperationResultStatus.EnteredFailed);
            }
            var errorList = new List<OperationResultStatus>();
            if (string.IsNullOrWhiteSpace(currentObjInListNewDataStructure.Subtitle))
            {
                errorList.Add(OperationResultStatus.RequiredFieldIsEmpty);
            }
            if (currentObjInListNewDataStructure.ReportCode < 1)
            {
                errorList.Add(OperationResultStatus.InvalidIdentityValue);
            }
            // Each custom validator result adds its status to the list and its property name and
            // message to the fault text. StringListHolder.Items is passed along with the entity.
            var validationResults = CustomValidatorChecker.CheckValidity(currentObjInListNewDataStructure, StringListHolder.Items);
            var errorMessage = new StringBuilder();
            foreach (var validationResult in validationResults)
            {
                errorList.Add(validationResult.ResultStatus);
                errorMessage.Append(string.Format("{0} : {1}", validationResult.PropertyName, validationResult.ErrorMessage));
            }
            if (errorList.IsCollectionNullOrEmpty())
            {
                return;
            }
            // The component name, the method name and the ReportCode are appended last, so the
            // message shows where the failure came from.
            errorMessage.Append($"{nameof(NewReportSubtitleComponent)} : {nameof(Precondition_CheckIfThereIsIdentityFieldValue)}" + currentObjInListNewDataStructure.ReportCode);
            throw FaultExceptionList(errorList.ToArray(), errorMessage.ToString());
        }

        private static void Precondition_SelectionChange(NewReportSubtitle selectedItem)
        {

        }

        private static void Precondition_Update(NewReportSubtitle valueToUpdate)
        {
        }

        /// <summary>
        /// First turns the request's date and time fields into their stored form. It then copies
        /// the request's values onto the loaded record by reflection, skipping the names in
        /// StringListHolder.Items.
        /// </summary>
        private static void CompareCurrentEntityByDatabaseEntity(NewReportSubtitle itemFromDb, NewReportSubtitle entity)
        {
            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException(entity, StringListHolder.Items);
            DalnoroReflectionHelper.OverWriteValuesWithExceptionList(entity, itemFromDb, StringListHolder.Items);
        }
    }
    #endregion NewReportSubtitle

}
