/*
 * Passes visitor inserts, updates, deletes and searches to a visitor repository and can write a
 * change-log entry for each write. Each write creates its repository inside a TransactionScope.
 * When ConfiguredAppSettingInformation.IsLogChangeDataEnable is set, the log entry is added in the
 * same scope, so the row and its log commit together. Insert and Update only check that the entity
 * is not null, and Delete does no check. GetVisitorsByCodes builds an Ids filter and reuses
 * Search.
 */
using System.Collections.Generic;
using System.Transactions;
using Dalnoro.Data.Shared;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;

namespace Dalnoro.Business.Shared.Components
{
    #region Visitor
    /// <summary>
    /// VisitorComponent implementation
    /// </summary>
    public class VisitorComponent : NewBaseComponent
    {
        public VisitorComponent(ISharedRepositoryFactory repositoryFactory, SharedParameters currentCallSharedParameter) : base(repositoryFactory, currentCallSharedParameter)
        {
        }

        /// <summary>
        /// A null entity throws EnteredFailed before any transaction starts; no field values are
        /// checked here.
        /// </summary>
        public void Insert(Visitor entity)
        {
            Precondition_CheckIfThereIsIdentityFieldValue(entity);
            using (var transaction = new TransactionScope())
            {
                var repository = RepositoryFactory.CreateVisitorRepository(CurrentSharedParameter);

                repository.Insert(entity);
                // With logging disabled only the row is written. The log entry follows the insert,
                // so a failing insert leaves no log.
                if (ConfiguredAppSettingInformation.IsLogChangeDataEnable)
                {
                    RepositoryFactory.CreateLogChangeDataRepository(CurrentSharedParameter)
                        .InsertNewLog(entity, ChangeTypesForLog.Add, CurrentSharedParameter);
                }

                // Without Complete, disposing the scope rolls back both the insert and the log
                // entry.
                transaction.Complete();
            }
        }

        public void Update(Visitor entity)
        {
            Precondition_CheckIfThereIsIdentityFieldValue(entity);
            using (var transaction = new TransactionScope())
            {
                var repository = RepositoryFactory.CreateVisitorRepository(CurrentSharedParameter);

                // Same pattern as Insert: update first, then an optional log entry holding the
                // entity as passed in.
                repository.Update(entity);
                if (ConfiguredAppSettingInformation.IsLogChangeDataEnable)
                {
                    RepositoryFactory.CreateLogChangeDataRepository(CurrentSharedParameter)
                        .InsertNewLog(entity, ChangeTypesForLog.Update, CurrentSharedParameter);
                }

                transaction.Complete();
            }
        }

        /// <summary>
        /// The entity goes to the repository without a precondition check, and the same instance is
        /// logged as the deleted item.
        /// </summary>
        public void Delete(Visitor entity)
        {
            using (var transaction = new TransactionScope())
            {
                var repository = RepositoryFactory.CreateVisitorRepository(CurrentSharedParameter);

                repository.Delete(entity);
                if (ConfiguredAppSettingInformation.IsLogChangeDataEnable)
                {
                    RepositoryFactory.CreateLogChangeDataRepository(CurrentSharedParameter)
                        .InsertNewLog(entity, ChangeTypesForLog.Delete, CurrentSharedParameter);
                }

                transaction.Complete();
            }
        }

        /// <summary>
        /// Reads run outside any transaction and hand the paging data to the repository unchanged.
        /// </summary>
        public List<Visitor> Search(PagingData<VisitorFilter,VisitorSortEnumeration> searchInfo)
        {
            var repository = RepositoryFactory.CreateVisitorRepository(CurrentSharedParameter);
            return repository.Search(searchInfo);
        }

        /// <summary>
        /// Searches with the given codes as an Ids filter and default paging and sort. The list is
        /// passed on as it is, with no empty check here.
        /// </summary>
        internal List<Visitor> GetVisitorsByCodes(List<int> selectedIdEntities)
        {
            var searchInfo = new PagingData<VisitorFilter,VisitorSortEnumeration>
            {
                Filter= new VisitorFilter
                {
                    Ids = selectedIdEntities,
                }
            };
            var entities = Search(searchInfo);
            return entities;
        }

        /// <summary>
        /// Only a null entity is rejected, with EnteredFailed.
        /// </summary>
        private static void Precondition_CheckIfThereIsIdentityFieldValue(Visitor currentObjInListNewDataStructure)
        {
            if (currentObjInListNewDataStructure == null)
            {
                throw FaultExceptionList(OperationResultStatus.EnteredFailed);

            }
        }
    }
    #endregion Visitor

}
