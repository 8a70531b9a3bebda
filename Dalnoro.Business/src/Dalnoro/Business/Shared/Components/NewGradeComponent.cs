/*
 * Manages grade records: adding, updating, deleting, counting and searching them. Each write first
 * checks the incoming data and whether a grade with that number already exists. It then saves the
 * change and a change-log entry inside one TransactionScope, so either both are stored or neither
 * is. Lookups by grade number go through FindGradesByNumbers, which builds a paging filter and
 * hands it to SearchExpressionCreateSectionComponent. The grade repository is resolved once per
 * instance, while the log repository is fetched again on each write.
 */
using Dalnoro.Data.Shared;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using MD.PersianDateTime;
using ServiceShared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Transactions;


namespace Dalnoro.Business.Shared.Components
{
    public class NewGradeComponent : NewBaseComponent
    {
        #region Properties
        /// <summary>
        /// Resolved once in the constructor and used for every insert, update, delete and direct
        /// search.
        /// </summary>
        private readonly IGradeRepository _currentRepository;
        #endregion Properties

        #region Ctor
        public NewGradeComponent(ISharedRepositoryFactory repositoryFactory, SharedParameters currentCallSharedParameter)
            : base(repositoryFactory, currentCallSharedParameter)
        {
            // RepositoryFactory comes from the base class, whose constructor has already run when
            // this line executes.
            _currentRepository = RepositoryFactory.GetRepository<IGradeRepository>();
        }
        #endregion Ctor

        #region Public Method
        public NewGrade AddGrade(NewGrade entity)
        {
            #region Validation
            CheckNull(entity);
            // Runs after CheckNull because it reads GradeNumber. If any stored grade has the same
            // number, the add is rejected before anything is written.
            ValidateForAdd(entity);
            #endregion Validation

            #region Save
            ILogChangeDataRepository _logRepository = RepositoryFactory.GetRepository<ILogChangeDataRepository>();

            // If Insert or InsertNewLog throws, Complete is never reached and disposing the scope
            // rolls back both writes, so a grade is never stored without its log entry.
            using (var transaction = new TransactionScope())
            {
                _currentRepository.Insert(entity);
                _logRepository.InsertNewLog(entity, ChangeTypesForLog.CreateNew, CurrentUser);

                transaction.Complete();
            }
            #endregion Save

            return entity;
        }
        public NewGrade UpdateGrade(NewGrade entity)
        {
            #region Validation
            CheckNull(entity);
            // This method has an empty body, so no extra checks happen here yet. Existence is
            // checked just below.
            ValidateForModificationBeforeRead(entity);
            List<int> specificationID = new List<int>();
            specificationID.Add(entity.GradeNumber);
            // The stored grade is found by GradeNumber, so the number acts as the record key. An
            // unknown number throws ModifiableItemNotFound before any write.
            NewGrade currentItem = FindGradesByNumbers(specificationID).FirstOrDefault();
            if ((Object)currentItem == null)
            {
                throw GetBusinessException(OperationResultStatus.ModifiableItemNotFound, string.Format("آیتمی همراه با مشخصات {0} یافت نشد. لطفا مشخصات ارسال شده را مجدد بررسی فرمایید", entity.GradeNumber));
            }
            DalnoroReflectionHelper.OverWriteAllValues(entity, currentItem);
            #endregion Validation

            #region Save
            ILogChangeDataRepository _logRepository = RepositoryFactory.GetRepository<ILogChangeDataRepository>();

            using (var transaction = new TransactionScope())
            {
                _currentRepository.Update(entity);
                _logRepository.InsertNewLog(entity, ChangeTypesForLog.UpdateInformation, CurrentUser);

                transaction.Complete();
            }
            #endregion Save

            // Returns the instance read from the store, not the entity that was passed to Update.
            return currentItem;
        }
        /// <summary>
        /// There is no CheckNull here. Any number with no stored match, including zero or a
        /// negative value, ends in DeletableItemNotFound.
        /// </summary>
        public void DeleteGrade(int gradeNumber)
        {
            #region Validation

            List<int> specificationID = new List<int>();
            specificationID.Add(gradeNumber);
            NewGrade currentItem = FindGradesByNumbers(specificationID).FirstOrDefault();
            if ((Object)currentItem == null)
            {
                throw GetBusinessException(OperationResultStatus.DeletableItemNotFound, string.Format("آیتمی همراه با مشخصات {0} یافت نشد. لطفا مشخصات ارسال شده را مجدد بررسی فرمایید", gradeNumber));
            }
            #endregion Validation

            #region Save
            ILogChangeDataRepository _logRepository = RepositoryFactory.GetRepository<ILogChangeDataRepository>();

            using (var transaction = new TransactionScope())
            {
                // The log is written before the delete, using the item read during validation, so
                // it records the removed grade's values. Both calls share one scope.
                _logRepository.InsertNewLog(currentItem, ChangeTypesForLog.DeleteInformation, CurrentUser);
                _currentRepository.Delete(gradeNumber);
                transaction.Complete();
            }
            #endregion Save
        }
        public int SearchGradeCount(PagingData<GradeFilter, GradeSortEnumeration> searchInfo)
        {
            if ((Object)searchInfo != null)
            {
                // This sets the flag on the caller's own PagingData object. When searchInfo is
                // null, the flag is skipped and null is passed on unchanged.
                searchInfo.PageInfo.NeedTotalCount = true;
            }
            // The count is the Count of the list that the search returns.
            return SearchExpressionCreateSectionComponent.SearchGrade(this, searchInfo).Count;
        }
        public List<NewGrade> SearchInGrade(PagingData<GradeFilter, GradeSortEnumeration> searchInfo)
        {
            // Passes the paging data straight to the repository, without going through
            // SearchExpressionCreateSectionComponent and without touching NeedTotalCount.
            return _currentRepository.Search(searchInfo);
        }
        #endregion Public Method

        #region Internal Method
        /// <summary>
        /// Builds a fresh PagingData with a single GradeFilter whose GradeNumberList is the given
        /// list. For example, a list holding 5 yields the grades matching number 5, or an empty
        /// list. Callers take FirstOrDefault of the result.
        /// </summary>
        internal List<NewGrade> FindGradesByNumbers(List<int> specificationID)
        {
            PagingData<GradeFilter, GradeSortEnumeration> _PagingData = new PagingData<GradeFilter, GradeSortEnumeration>();
            _PagingData.AddSearchCriteria(new GradeFilter()
            {
                GradeNumberList = specificationID,
            });
            return SearchExpressionCreateSectionComponent.SearchGrade(this, _PagingData);
        }
        #endregion Internal Method

        #region Private Method
        /// <summary>
        /// This static check needs no repository. A null entity throws at once. Otherwise every
        /// failing rule is collected first, so a blank name together with GradeNumber 0 produces
        /// one exception carrying both statuses.
        /// </summary>
        private static void CheckNull(NewGrade entity)
        {
            #region Primary Validation
            if (entity == null)
            {
                throw GetBusinessExceptionInvalidInputContext(OperationResultStatus.EntityIsNoValidForOperation);
            }
            StringBuilder errors = new StringBuilder();
            List<OperationResultStatus> statusList = new List<OperationResultStatus>();
            if (string.IsNullOrWhiteSpace(entity.GradeName))
            {
                statusList.Add(OperationResultStatus.NameCantBeNull);
            }
            // The check uses less-than-or-equal, so zero fails along with negative numbers.
            if (entity.GradeNumber <= PCGlobalStatics.ZeroNumber)
            {
                statusList.Add(OperationResultStatus.PriceCantBeLowerThanOrEqualZero);
            }
            if (statusList.Count > PCGlobalStatics.ZeroNumber)
            {
                errors.AppendLine(string.Format("آیتمی همراه با مشخصات {0} یافت نشد. لطفا مشخصات ارسال شده را مجدد بررسی فرمایید", entity.GradeNumber));
                throw GetBusinessException(statusList, errors.ToString());
            }
            #endregion Primary Validation
        }
        private void ValidateForAdd(NewGrade entity)
        {
            List<int> specificationID = new List<int>();
            specificationID.Add(entity.GradeNumber);
            // Uses the same number lookup as update and delete, so uniqueness is decided by
            // GradeNumber alone.
            List<NewGrade> currentEntityList = FindGradesByNumbers(specificationID);
            NewGrade currentItem = currentEntityList.FirstOrDefault();
            if ((Object)currentItem != null)
            {
                throw GetBusinessException(OperationResultStatus.ItemCantBeaddDuplicate, string.Format("آیتمی همراه با مشخصات {0} یافت نشد. لطفا مشخصات ارسال شده را مجدد بررسی فرمایید", entity.GradeNumber));
            }
        }
        private static void ValidateForModificationBeforeRead(NewGrade entity)
        {
        }
        #endregion Private Method
    }
}
