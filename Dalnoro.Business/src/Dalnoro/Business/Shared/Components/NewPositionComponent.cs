using Dalnoro.Data.Shared;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using ServiceShared;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Transactions;

namespace Dalnoro.Business.Shared.Components
{
    /// <summary>
    /// Business component for positions. Every change validates first, then writes the row and its
    /// change-log entry in one transaction scope.
    /// </summary>
    public class NewPositionComponent : NewBaseComponent
    {
        #region Constructors & Private Properties & Init

        private readonly IPositionRepository positionDataRepository;

        public NewPositionComponent(ISharedRepositoryFactory repositoryFactory, SharedParameters currentCallSharedParameter)
            : base(repositoryFactory, currentCallSharedParameter)
        {
            positionDataRepository = __repositoryFactory.CreatePositionRepository(__currentCallSharedParameter);
        }

        #endregion Constructors & Private Properties & Init

        #region Public Members

        /// <summary>
        /// To Add a new Position to the DB.
        /// </summary>
        /// <param name="entity">NewPosition that contain a new Position</param>
        /// <returns>Return the new position if store was successful</returns>
        public NewPosition AddPosition(NewPosition entity)
        {
            // Checks that don't need the database run first. A null entity is rejected here,
            // before the next check reads entity.PositionNumber for its lookup.
            ControlNewPositionForAddingWithOutDatabaseControl(entity);
            ControlNewPositionForAddingWithDatabaseControl(entity);

            ILogChangeDataRepository logger = __repositoryFactory.CreateLogChangeDataRepository(__currentCallSharedParameter);

            using (TransactionScope scope = __repositoryFactory.CreateTransaction())
            {
                positionDataRepository.Insert(entity);

                logger.InsertNewLog(entity, ChangeTypesForLog.InsertPosition, this);

                // Without Complete, disposing the scope rolls back both the insert and its log
                // entry.
                scope.Complete();
            }

            return entity;
        }

        /// <summary>
        /// To Update a position with positionNumber was equal to entity.PositionNumber.
        /// </summary>
        /// <param name="entity">NewPositon that contain information about position that user wants to update</param>
        /// <returns>The Updated position</returns>
        public NewPosition UpdatePosition(NewPosition entity)
        {
            ControlNewPositionForAddingWithOutDatabaseControl(entity);
            ControlPositionForUpdatingWithoutDatabaseControl(entity);

            List<int> searchPosition = new List<int>();

            searchPosition.Add(entity.PositionNumber);

            // A lookup by a single number is expected to return at most one position, so only the
            // first result is used.
            NewPosition OldPosition = GetPositionsByNumbers(searchPosition).FirstOrDefault();

            // An update never creates a position. A number that isn't stored yet is an error, not
            // an implicit insert.
            if (OldPosition == null)
            {
                throw CreateBusinessException(OperationResultStatus.ErrorPositionNumberWasNotValid,
                    ErrorResource.ErrorPositionToUpdateDoesNotExist + entity.PositionNumber);
            }

            // The method returns OldPosition, not entity, so whatever this call leaves in
            // OldPosition is what the caller gets back.
            DalnoroReflectionHelper.OverWriteAllValues(entity, OldPosition);

            ILogChangeDataRepository logger = __repositoryFactory.CreateLogChangeDataRepository(__currentCallSharedParameter);

            using (TransactionScope scope = __repositoryFactory.CreateTransaction())
            {
                positionDataRepository.Update(entity);

                logger.InsertNewLog(entity, ChangeTypesForLog.UpdatePosition, this);

                scope.Complete();
            }

            return OldPosition;
        }

        /// <summary>
        /// To Delete a position with positionNumber
        /// </summary>
        /// <param name="positionNumber">Int that contain PositionNumber that user wants to delete</param>
        public void DeletePosition(int positionNumber)
        {
            List<int> searchPosition = new List<int>();

            searchPosition.Add(positionNumber);

            NewPosition entity = GetPositionsByNumbers(searchPosition).FirstOrDefault();

            // Deleting a number that doesn't exist throws instead of doing nothing, so no log
            // entry is ever written for a missing position.
            if (entity == null)
            {
                throw CreateBusinessException(OperationResultStatus.ErrorPositionNumberWasNotValid,
                    ErrorResource.ErrorPositionToDeleteDoesNotExist + positionNumber);
            }

            ILogChangeDataRepository logger = __repositoryFactory.CreateLogChangeDataRepository(__currentCallSharedParameter);

            using (TransactionScope scope = __repositoryFactory.CreateTransaction())
            {
                // The log entry is written before the delete, while the position still exists.
                // Both calls are inside the same scope, so if the repositories enlist in it, a
                // failed delete also discards the log entry.
                logger.InsertNewLog(entity, ChangeTypesForLog.DeletePosition, this);

                positionDataRepository.Delete(positionNumber);

                scope.Complete();
            }
        }

        /// <summary>
        /// Does a search and Return a count of positions found.
        /// </summary>
        /// <param name="searchInfo">A PagingData that contains some information about search like Filters(Code, FinancalPeriodId. ...),
        /// PageSize, PageNumber and SortItem</param>
        /// <returns>Return int that there are how many items of entity with current filter</returns>

        public int SearchPositionCount(PagingData<PositionFilter, PositionSortEnumeration> searchInfo)
        {
            // The count comes from the same filter as SearchInPosition, so passing the same
            // searchInfo to both gives a total that matches the pages.
            return positionDataRepository.SearchDefinedCount(searchInfo);
        }

        /// <summary>
        /// Using to search in Positions with current filter
        /// </summary>
        /// <param name="searchInfo">A PagingData that contains some information about search like Filters(Code, FinancalPeriodId. ...),
        /// PageSize, PageNumber and SortItem</param>
        /// <returns>Return List of positions</returns>

        public List<NewPosition> SearchInPosition(PagingData<PositionFilter, PositionSortEnumeration> searchInfo)
        {
            return positionDataRepository.SearchDefined(searchInfo);
        }

        #endregion Public Members

        #region Private Members

        /// <summary>
        /// A Method that using to Search in positions with criteria that based on PositionNumber.
        /// </summary>
        /// <param name="positionNumber">List of int that each is a positionNumber</param>
        /// <returns>List of Position</returns>
        internal List<NewPosition> GetPositionsByNumbers(List<int> positionNumber)
        {
            PagingData<PositionFilter, PositionSortEnumeration>
                            filter = PagingData<PositionFilter, PositionSortEnumeration>.CreateInstance();

            // innerSearch, outerSearch and filter are all the same object. The filter set through
            // innerSearch is therefore what SearchInPosition receives through outerSearch.
            PagingData<PositionFilter, PositionSortEnumeration>
                innerSearch = filter;

            PositionFilter positionFilter = PositionFilter.CreateInstance();

            positionFilter.PositionNumber = positionNumber;

            innerSearch.FilterInfo = positionFilter;

            PagingData<PositionFilter, PositionSortEnumeration>
                outerSearch = filter;

            return this.SearchInPosition(outerSearch);
        }

        private static void ControlNewPositionForAddingWithOutDatabaseControl(NewPosition entity)
        {
            StringBuilder strBuild = new StringBuilder();

            List<OperationResultStatus> errorList = new List<OperationResultStatus>();

            if (entity == null)
            {
                throw CreateBusinessException(OperationResultStatus.NullEntryIsNotValid);
            }

            if (ValueControl.IsNullOrEmptyInDB(entity.Comment))
            {
                errorList.Add(OperationResultStatus.CommentWasEmpty);
            }

            // The comparison is inclusive, so PositionNumberMIN itself is also rejected.
            if (entity.PositionNumber <= ConstParam.PositionNumberMIN)
            {
                errorList.Add(OperationResultStatus.ErrorPositionNumberWasNotValid);
            }

            // Every field error is collected before throwing, so the caller gets all problems in
            // one exception rather than one per call.
            if (errorList.Count > ConstParam.ZERO)
            {
                strBuild.AppendLine(ErrorResource.ErrorPositionToInsertWasNotValid + entity.PositionNumber);

                throw CreateDetailedBusinessException(errorList, strBuild.ToString());
            }
        }

        private void ControlNewPositionForAddingWithDatabaseControl(NewPosition entity)
        {
            List<int> searchPosition = new List<int>();

            searchPosition.Add(entity.PositionNumber);

            // Adding is only allowed when no position with this number exists yet. Any match,
            // whatever its other fields, rejects the insert.
            if (GetPositionsByNumbers(searchPosition).FirstOrDefault() != null)
            {
                throw CreateBusinessException(OperationResultStatus.ErrorPositionNumberWasNotValid,
                    ErrorResource.ErrorPositionToInsertHasBeenExistsBefore + entity.PositionNumber);
            }
        }

        private static void ControlPositionForUpdatingWithoutDatabaseControl(NewPosition entity)
        {
        }

        #endregion Private Members
    }
}
