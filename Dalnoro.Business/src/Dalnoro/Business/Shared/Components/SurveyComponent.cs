/*
 * Manages two kinds of records through repositories: SurveyServ entries, which are added, updated,
 * deleted, searched and summarised as statistics, and ServOpinion entries, which are saved per
 * employee and SurveyServ. Every write runs validation first and then, inside one
 * TransactionScope, changes the repository and writes a change log row through
 * ILogChangeDataRepository, so the change and its log commit or roll back together. Id lookups
 * reuse the paged search with only an Ids filter set. Opinion handling calls back into the
 * SurveyServ search to check the survey's time window and to attach each opinion's SurveyServ.
 */
namespace Dalnoro.Business.Shared.Components
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;
	using System.Data;
    using System.Transactions;
    using System.Linq.Expressions;

    using global::Dalnoro.SharedConcepts;
    using global::Dalnoro.SharedConcepts.FilterDefinition;
    using global::Dalnoro.ServiceShared.Dto.Dalnoro;
    using global::Dalnoro.SharedConcepts.GeneralDefinitions;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions;
    using global::Dalnoro.Business.Shared.Cache;
    using global::Dalnoro.Data.Shared;
    using Dalnoro.ExternalResouces.Transparency;
    using global::Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
    using global::Dalnoro.Common;

    using global::ServiceShared;
    using Framework.BusinessBase;

	public class SurveyComponent: NewBaseComponent
    {
        /// <summary>
        /// Resolved once in the constructor and shared by every SurveyServ method, and by the
        /// opinion methods that need SurveyServ lookups.
        /// </summary>
        readonly ISurveyServRepository _surveyServRepository;
        readonly IServOpinionRepository _servOpinionRepository;

        /// <summary>
        /// Both repositories come from the factory exposed by the base class after the base
        /// constructor has stored it, so RepositoryFactory is already set when the fields are
        /// assigned.
        /// </summary>
        public SurveyComponent(ISharedRepositoryFactory repositoryFactory, SharedParameters currentCallSharedParameter)
            : base(repositoryFactory, currentCallSharedParameter)
        {
            _surveyServRepository = RepositoryFactory.GetRepository<ISurveyServRepository>();
            _servOpinionRepository = RepositoryFactory.GetRepository<IServOpinionRepository>();
        }

        #region SurveyServ

        /// <summary>
        /// Validation runs before the transaction scope opens, so invalid input throws without
        /// touching the repository; the same entity instance is passed to Add and logged, then
        /// returned.
        /// </summary>
        public SurveyServ AddSurveyServs(SurveyServ entity)
        {
            SurveyValidateAndThrow(entity);

            ILogChangeDataRepository logDataRepository = RepositoryFactory.GetRepository<ILogChangeDataRepository>();
            using (TransactionScope transactionScope = new TransactionScope())
            {
                _surveyServRepository.Add(entity);

                logDataRepository.InsertNewLog<SurveyServ>(
                    entity,
                    ChangeTypesForLog.Add,
                    CurrentSharedParameters);

                // Without Complete the scope rolls back on dispose, discarding both the insert and
                // its log row.
                transactionScope.Complete();
            }

            return entity;
        }

        /// <summary>
        /// Throws RecordNotFound when no row has entity.Id; otherwise the loaded row is passed with
        /// the incoming entity to the reflection helper, and that loaded row is what gets updated
        /// and returned, while the incoming entity is what gets logged.
        /// </summary>
        public SurveyServ UpdateSurveyServs(SurveyServ entity)
        {
            SurveyValidateAndThrow(entity);

            List<int> surveyServIds = new List<int>();
            surveyServIds.Add(entity.Id);

            // The lookup goes through the paged search with a one-element Ids filter, so an id of
            // 0 or an unknown id yields an empty list and null here.
            SurveyServ fromDb = FindSurveyServs(surveyServIds).FirstOrDefault();
            if (fromDb == null)
                throw new ExceptionWithOperationResultStatus(OperationResultStatus.RecordNotFound, "EntityId:" + entity.Id);

            SurveyServ originalObject = fromDb;

            DalnoroReflectionHelper.OverWriteAllValues<SurveyServ, SurveyServ>(entity, originalObject);

            #region INSERT NEW LOG

            ILogChangeDataRepository logDataRepository = RepositoryFactory.GetRepository<ILogChangeDataRepository>();

            using (TransactionScope transactionScope = new TransactionScope())
            {
                _surveyServRepository.Update(originalObject);

                logDataRepository.InsertNewLog<SurveyServ>(
                    entity,
                    ChangeTypesForLog.EditInBusiness,
                    CurrentSharedParameters);

                transactionScope.Complete();
            }

            #endregion
            return originalObject;
        }

        /// <summary>
        /// The row is loaded before deletion both to raise RecordNotFound for unknown ids and to
        /// keep its contents for the Delete log entry, which could not be read after Delete runs.
        /// </summary>
        public void DeleteSurveyServs(int id)
        {
            List<int> surveyServIds = new List<int>();
            surveyServIds.Add(id);

            SurveyServ fromDb = FindSurveyServs(surveyServIds).FirstOrDefault();
            if (fromDb == null)
                throw new ExceptionWithOperationResultStatus(OperationResultStatus.RecordNotFound, "EntityId:" + id);

            SurveyServ deletedData = fromDb;

            #region INSERT NEW LOG

            ILogChangeDataRepository logDataRepository = RepositoryFactory.GetRepository<ILogChangeDataRepository>();

            using (TransactionScope transactionScope = new TransactionScope())
            {
                _surveyServRepository.Delete(id);

                logDataRepository.InsertNewLog<SurveyServ>(
                    deletedData,
                    ChangeTypesForLog.Delete,
                    CurrentSharedParameters);

                transactionScope.Complete();
            }

            #endregion
        }

        /// <summary>
        /// Calculate count of records meeting search criteria
        /// </summary>
        /// <param name="searchInfo">Searching info</param>
        /// <returns>Count of records</returns>
        public int SearchSurveyServsCount(PagingData<SurveyServFilter, SurveyServSortEnumeration> searchInfo)
        {
            // Passes the same paging and filter object to the repository so the count matches what
            // SearchInSurveyServs would page through.
            return _surveyServRepository.SearchCount(searchInfo);
        }

        /// <summary>
        /// Search to find SurveyServs meeting specified criteria
        /// </summary>
        /// <param name="searchInfo">Searching info</param>
        /// <returns>List of SurveyServs</returns>
        public List<SurveyServ> SearchInSurveyServs(PagingData<SurveyServFilter, SurveyServSortEnumeration> searchInfo)
        {
            List<SurveyServ> searchResult = _surveyServRepository.Search(searchInfo);

            return searchResult;
        }

        /// <summary>
        /// Search to find SurveyServs meeting specified criteria
        /// </summary>
        /// <param name="searchInfo">Searching info</param>
        /// <returns>List of SurveyServ statistics</returns>
        public List<SurveyServStatistics> SearchInSurveyServStatistics(PagingData<SurveyServFilter, SurveyServSortEnumeration> searchInfo)
        {
            // Starts empty so a search with no hits returns an empty list, not null, and skips the
            // statistics query.
            List<SurveyServStatistics> result = new List<SurveyServStatistics>();
            List<SurveyServ> searchResult = SearchInSurveyServs(searchInfo);
            if (searchResult.IsCollectionNotNullOrEmpty())
            {
                // Distinct keeps first-seen order: search ids 7, 3, 7 give [7, 3].
                List<int> surveyServIds = searchResult.Select(current => current.Id).Distinct().ToList();
                result.AddRange(_surveyServRepository.GetSurveyServStatistics(surveyServIds));

                // Join walks the ids in order and emits each matching statistics row, so results
                // follow the search order whatever order the repository returns; an id with no
                // statistics row is dropped, and two rows for one id both appear. With ids [7, 3]
                // and statistics [3, 7] the result is [stat 7, stat 3].
                result = surveyServIds.Join(
                                result,
                                current => current,
                                current2 => current2.Id,
                                (current, current2) => current2).ToList();
            }

            return result;
        }

        /// <summary>
        /// Only the Ids filter is set on a fresh PagingData; every other filter, sort and paging
        /// value stays at its default.
        /// </summary>
        internal List<SurveyServ> FindSurveyServs(List<int> surveyServIds)
        {
            PagingData<SurveyServFilter, SurveyServSortEnumeration> searchInfo = new PagingData<SurveyServFilter, SurveyServSortEnumeration>();
            SurveyServFilter filterCriteria = new SurveyServFilter();
            {
                filterCriteria.Ids = surveyServIds;
                searchInfo.FilterInfo = filterCriteria;
            }

            return SearchInSurveyServs(searchInfo);
        }

        /// <summary>
        /// Collects every failed rule into one list so a single exception reports all of them; the
        /// same status can be added more than once, as when both start and end parts are zero.
        /// </summary>
        private static void SurveyValidateAndThrow(SurveyServ entityForValidate)
        {
            if (entityForValidate == null)
                throw new ExceptionWithOperationResultStatus(OperationResultStatus.InvalidInformation);

            List<OperationResultStatus> validationErrorsOfSurvey = new List<OperationResultStatus>();
            #region DateValidation

            // The start and end part checks run only when EndPlanYear has a value; a zero month or
            // day in either date counts as missing.
            if (entityForValidate.EndPlanYear != null)
            {
                if (entityForValidate.StartPlanYear == 0
                    || entityForValidate.StartPlanMonth == 0
                    || entityForValidate.StartPlanDay == 0)
                    validationErrorsOfSurvey.Add(OperationResultStatus.InvalidInformation);

                if (entityForValidate.EndPlanMonth == 0
                    || entityForValidate.EndPlanDay == 0)
                    validationErrorsOfSurvey.Add(OperationResultStatus.InvalidInformation);
            }
            // The end date is built from its parts even when EndPlanYear is null, and is then
            // compared with the current time.
            DateTime endPlaneDate = DalnoroDateAndTimeMethods.CreateDateTimeFromYearMonthDayParts(entityForValidate.EndPlanYear,
                                                                                                entityForValidate.EndPlanMonth,
                                                                                                entityForValidate.EndPlanDay);

            DateTime currentDateTime = DalnoroDateAndTimeMethods.GetCurrentDateTime();

            // A negative difference means the planned end is already past, so surveys ending
            // earlier than the moment of validation are rejected.
            if ((endPlaneDate - currentDateTime).TotalSeconds < 0)
                validationErrorsOfSurvey.Add(OperationResultStatus.InvalidInformation);

            #endregion DateValidation

            #region DataLengthValidation

            // The Title is checked by the shared length helper with the arguments passed here; a
            // failure adds ValueLengthIsInNotValidRangeOrIsEmpty.
            if (!PersianString.AreLengthsValidUnicode(entityForValidate.Title, 16, 255))
                validationErrorsOfSurvey.Add(OperationResultStatus.ValueLengthIsInNotValidRangeOrIsEmpty);

            #endregion DataLengthValidation

            StringBuilder tempForCheckNullityValues = new StringBuilder();
            // The message ends with RecordCanNotBeAdded, an underscore and the entity Id, e.g. Id
            // 12 gives a message ending in RecordCanNotBeAdded_12.
            if (validationErrorsOfSurvey.IsCollectionNotNullOrEmpty())
                throw new ExceptionWithOperationResultStatus(validationErrorsOfSurvey,
                                                            tempForCheckNullityValues + OperationResultStatus.RecordCanNotBeAdded.ToString() + "_" +
                                                            entityForValidate.Id);
        }

        #endregion

        #region ServOpinion

        /// <summary>
        /// Requester is taken from the current call's employee number before validation; an
        /// existing opinion for the same Emp_No and ServId is then updated, otherwise a new one is
        /// added.
        /// </summary>
        public void SaveServOpinions(ServOpinion entity)
        {
            entity.Requester = CurrentSharedParameters.EmployeeNumber;

            ServOpinionValidateAndThrow(entity);

            // getSurvey false skips the SurveyServ lookup because only the stored opinion row is
            // needed to choose between add and update.
            ServOpinion fromDb = SearchInServOpinions(new PagingData<ServOpinionFilter, ServOpinionSortEnumeration>()
            {
                FilterInfo = new ServOpinionFilter()
                {
                    EmployeeNumbers = new List<long>() { entity.Emp_No },
                    SurvveyServIds = new List<int>() { entity.ServId }
                }
            }, getSurvey: false)
                .FirstOrDefault();

            #region INSERT NEW LOG

            ILogChangeDataRepository logDataRepository = RepositoryFactory.GetRepository<ILogChangeDataRepository>();

            using (TransactionScope transactionScope = new TransactionScope())
            {
                if (fromDb == null)
                {
                    _servOpinionRepository.Add(entity);

                    logDataRepository.InsertNewLog<ServOpinion>(
                        entity,
                        ChangeTypesForLog.Add,
                        CurrentSharedParameters);
                }
                else
                {
                    // Copies the incoming values onto the stored row, with Emp_No, Id and ServId
                    // given as the exception list, so the row keeps its identity before it is
                    // logged and updated.
                    ServOpinionSensitiveFilter(fromDb, entity: entity);

                    logDataRepository.InsertNewLog<ServOpinion>(
                        fromDb,
                        ChangeTypesForLog.EditInBusiness,
                        CurrentSharedParameters);

                    // Runs after the log insert but inside the same scope, so the log row and the
                    // update still commit as one unit.
                    _servOpinionRepository.Update(fromDb);
                }

                transactionScope.Complete();
            }
            #endregion
        }

        public int SearchServOpinionsCount(PagingData<ServOpinionFilter, ServOpinionSortEnumeration> searchInfo)
        {
            return _servOpinionRepository.SearchCount(searchInfo);
        }

        /// <summary>
        /// Search to find ServOpinions meeting specified criteria
        /// </summary>
        /// <param name="searchInfo">Searching info</param>
        /// <returns>List of ServOpinions</returns>
        public List<ServOpinion> SearchInServOpinions(PagingData<ServOpinionFilter, ServOpinionSortEnumeration> searchInfo,
            bool getSurvey)
        {
            // Without getSurvey each opinion's Survey is left as the repository returned it.
            List<ServOpinion> serveyOpinions = _servOpinionRepository.Search(searchInfo);
            if (getSurvey)
            {
                if (serveyOpinions.IsCollectionNotNullOrEmpty())
                {
                    // ServIds are not de-duplicated; repeated ids are just repeated entries in the
                    // Ids filter of one SurveyServ query.
                    List<int> surveyServIds = serveyOpinions.Select(current => current.ServId).ToList();
                    List<SurveyServ> surveyServs = FindSurveyServs(surveyServIds);

                    foreach (ServOpinion current in serveyOpinions)
                    {
                        // Each opinion gets the first SurveyServ with a matching Id, or null when
                        // that id was not returned.
                        current.Survey = surveyServs.FirstOrDefault(current2 => current2.Id == current.ServId);
                    }
                }
            }

            return serveyOpinions;
        }

        /// <summary>
        /// Search to find emp for Survey
        /// </summary>
        /// <param name="employeeNumber">Employee number</param>
        /// <returns>List of ServOpinions</returns>
        public List<ServOpinion> GetEmployeeSurveys(long employeeNumber)
        {
            List<ServOpinion> result = new List<ServOpinion>();
            List<SurveyServ> searchResult = SearchInSurveyServs(new PagingData<SurveyServFilter, SurveyServSortEnumeration>()
            {
                FilterInfo = new SurveyServFilter()
                {
                    IsDeleted = ParameterBuilder.LogicalNo
                }
            });
            if (searchResult.IsCollectionNotNullOrEmpty())
            {
                result = SearchInServOpinions(new PagingData<ServOpinionFilter, ServOpinionSortEnumeration>()
                {
                    FilterInfo = new ServOpinionFilter()
                    {
                        EmployeeNumbers = new List<long>() { employeeNumber },
                        SurvveyServIds = searchResult.Select(current => current.Id).ToList()
                    }
                }, getSurvey: true);
            }

            return result;
        }

        /// <summary>
        /// Search to find ServOpinions with the specified ids
        /// </summary>
        /// <param name="servOpinionIds">Ids of ServOpinions</param>
        /// <param name="getSurvey">Whether the survey of each ServOpinion is loaded</param>
        /// <returns>List of ServOpinions</returns>
        internal List<ServOpinion> FindServOpinions(List<int> servOpinionIds, bool getSurvey)
        {
            // Only the Ids filter is set, and getSurvey is passed through unchanged.
            return SearchInServOpinions(new PagingData<ServOpinionFilter, ServOpinionSortEnumeration>()
            {
                FilterInfo = new ServOpinionFilter
                {
                    Ids = servOpinionIds
                }
            }, getSurvey);
        }

        /// <summary>
        /// Checks lengths, the survey time window, an existing opinion at the same index, and the
        /// employee's cache entry; the duplicate check throws at once, while the other failures are
        /// gathered and thrown together.
        /// </summary>
        private void ServOpinionValidateAndThrow(ServOpinion entityForValidate)
        {
            // InsDate is stamped on the caller's entity here, and this same value is the key used
            // for the GetByOpinionIndex lookup below.
            entityForValidate.InsDate = DalnoroDateAndTimeMethods.GetCurrentDateTime();
            if (entityForValidate == null)
                throw new ExceptionWithOperationResultStatus(OperationResultStatus.InvalidInformation);

            List<OperationResultStatus> validationErrorsOfServOpinion = new List<OperationResultStatus>();

			#region Properties

			// Point and Comment are checked by the shared length helper with the arguments passed
			// on each line; either failure adds ValueLengthIsInNotValidRangeOrIsEmpty.
			if (!PersianString.AreLengthsValidUnicode(entityForValidate.Point, 3, 0, 3))
				validationErrorsOfServOpinion.Add(OperationResultStatus.ValueLengthIsInNotValidRangeOrIsEmpty);

			if (!PersianString.AreLengthsValidUnicode(entityForValidate.Comment, 4, 0, 537))
				validationErrorsOfServOpinion.Add(OperationResultStatus.ValueLengthIsInNotValidRangeOrIsEmpty);

			#endregion // Properties

            #region TimeValidation

            SurveyServ surveyServ = FindSurveyServs(new List<int>() { entityForValidate.ServId }).FirstOrDefault();

            // A missing SurveyServ fails, and the strict comparisons let the current time equal
            // StartDate or EndDate and still pass; each GetCurrentDateTime call reads the clock
            // again.
            if (surveyServ == null
            || DalnoroDateAndTimeMethods.GetCurrentDateTime() < surveyServ.StartDate
            || DalnoroDateAndTimeMethods.GetCurrentDateTime() > surveyServ.EndDate)
                validationErrorsOfServOpinion.Add(OperationResultStatus.InvalidInformation);

            #endregion TimeValidation
            #region DuplicateValidation

            ServOpinion opinionValidation = _servOpinionRepository.GetByOpinionIndex(entityForValidate.InsDate, entityForValidate.ServId);
            if (opinionValidation != null)
            {
                // A match where either the stored employee or the stored requester equals the
                // incoming Emp_No throws immediately, without the other collected errors.
                if (opinionValidation.Emp_No == entityForValidate.Emp_No || opinionValidation.Requester == entityForValidate.Emp_No)
                    throw new ExceptionWithOperationResultStatus(OperationResultStatus.InvalidInformation);

            }

            NewSharedEmployeeComponent employeeComponent = new NewSharedEmployeeComponent(RepositoryFactory, CurrentSharedParameters);
            // The employee must exist in the cache and not be a manager; either failure adds
            // InvalidInformation rather than throwing at once.
            EmployeeCache employeeCache = employeeComponent.FindEmployeeCaches(row => row.Emp_No == entityForValidate.Emp_No).FirstOrDefault();
            if (employeeCache == null)
            {
                validationErrorsOfServOpinion.Add(OperationResultStatus.InvalidInformation);
            }
            else if (employeeCache.IsManager)
            {
                validationErrorsOfServOpinion.Add(OperationResultStatus.InvalidInformation);
            }
            #endregion DuplicateValidation
            StringBuilder tempForCheckNullityValues = new StringBuilder();
            if (validationErrorsOfServOpinion.IsCollectionNotNullOrEmpty())
                throw new ExceptionWithOperationResultStatus(validationErrorsOfServOpinion,
                                                            tempForCheckNullityValues + OperationResultStatus.RecordCanNotBeAdded.ToString() + "_" +
                                                            entityForValidate.Id);
        }

        /// <summary>
        /// Builds the list of field names that both helpers receive as their exception list: first
        /// the date-time helper rewrites the incoming entity, then the reflection helper copies
        /// from it onto the stored row.
        /// </summary>
        private static void ServOpinionSensitiveFilter(ServOpinion servOpinionInDb, ServOpinion entity)
        {
            List<string> fields = new List<string>();
            fields.Add("Emp_No");
            fields.Add("Id");
            fields.Add("ServId");
            List<string> exceptionOfOriginalObject = fields;

            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException<ServOpinion>(entity, exceptionOfOriginalObject);
            DalnoroReflectionHelper.OverWriteValuesWithExceptionList<ServOpinion, ServOpinion>(entity, servOpinionInDb, exceptionOfOriginalObject);
        }

        #endregion
    }
}
