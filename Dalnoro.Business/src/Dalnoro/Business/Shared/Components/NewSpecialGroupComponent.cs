/*
 * Business operations for special groups and their values: updating groups in batches, searching
 * and counting groups and values, and adding, renaming, deleting and merging values. Lookups by id
 * are built as filters and passed to the same search methods callers use, so group updates go
 * through SearchByIds and value operations through GetValuesByIds. The add, update and delete
 * paths end the same way: the repository change and an audit log entry run inside one transaction
 * scope, and Complete is reached only when both succeed. Repositories and the per-call parameters
 * come from the base component given at construction.
 */
#region Using

using Dalnoro.Common;
using Dalnoro.Data.Shared;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Transactions;

#endregion Using
namespace Dalnoro.Business.Shared.Components
{
    using DalnoroDefinitions = global::Dalnoro.SharedConcepts.DalnoroDefinitions;

    /// <summary>
    /// Business component for special groups; every data access goes through
    /// EntitiesRepositoryFactory and every log entry carries CurrentCallSharedParameter, both held
    /// by the base class.
    /// </summary>
    public class NewSpecialGroupComponent : NewBaseComponent
    {
        #region Constructor
        public NewSpecialGroupComponent(ISharedRepositoryFactory repositoryFactory, SharedParameters currentCallSharedParameter)
            : base(repositoryFactory, currentCallSharedParameter)
        { }
        #endregion Constructor

        #region SpecialGroup
        /// <summary>
        /// Updates several groups in one call and returns the stored records with the new values
        /// copied onto them. Every input id must already exist; the first unknown id aborts the
        /// whole batch before anything is saved. Only Id and Name are copied, so all other fields
        /// keep their loaded values.
        /// </summary>
        public List<NewSpecialGroup> UpdateSpecialGroup(List<NewSpecialGroup> entities)
        {
            #region CheckNull
            // An empty list is not rejected: it loads nothing, and an empty list is passed to the
            // repository update and the log.
            if (entities == null)
                throw new CustomException(OperationResultStatus.PROC_SPARSPECIALGROUPUPDATE_NULLREFRENCE_ENTITY);
            #endregion CheckNull

            #region PreSave

            // Distinct loads each id once. Duplicate ids in the input map to the same stored
            // record, and the later entry wins: input {Id 5, "A"}, {Id 5, "B"} saves one record
            // named "B".
            var specialGroupIds = entities.Select(t => t.Id).Distinct().ToList();
            // The second argument decides whether each group's values are loaded with it; here it
            // is true only when the call's IsHistoryActive setting is nonzero.
            var oldspecialGroup = SearchByIds(specialGroupIds, CurrentCallSharedParameter.IsHistoryActive != 0);

            foreach (var item in entities)
            {

                #region CheckExist

                var tempEntity = item;
                var oldData = oldspecialGroup.FirstOrDefault(t => t.Id == tempEntity.Id);

                if (oldData == null)
                    throw new CustomException(OperationResultStatus.PROC_SPARSPECIALGROUPUPDATE_NOTFOUND_INPUTID,
                  DalnoroDefinitions.Entity.NewSpecialGroup.GetEnumName() + " " + Convert.ToString(item.Id));

                #endregion CheckExist

                #region Validation

                // Runs after the existence check, so an unknown id reports not-found before any
                // validation error for that item. A failure here throws before the save, so
                // records already changed in memory are not persisted.
                ValidateSpecialGroup(item);

                #endregion Validation

                #region Rule

                RuleForSpecialGroup(item);

                #endregion Rule 
                // The match above already guarantees equal ids, so this assignment leaves Id
                // unchanged.
                oldData.Id = item.Id;
                oldData.Name = item.Name;
            }

            #endregion PreSave
            // If Update or the log insert throws, Complete is never called and disposing the scope
            // rolls the transaction back.
            using (TransactionScope ts = CreateTransactionScope())
            {

                #region Save
                this.EntitiesRepositoryFactory.NewSpecialGroupRepository.Update(oldspecialGroup);
                #endregion Save

                #region Log
                EntitiesRepositoryFactory.LogRepository.InsertNewLog<NewSpecialGroup>(oldspecialGroup, ChangeTypesForLog.NewSpecialGroupUpdate, CurrentCallSharedParameter);
                #endregion Log

                #region PostSave

                #endregion PostSave

                ts.Complete();
            }
            return oldspecialGroup;
        }

        /// <summary>
        /// Single-item form of the batch update. It returns the one updated record, or null if the
        /// batch returns no records.
        /// </summary>
        public NewSpecialGroup UpdateSpecialGroup(NewSpecialGroup entity)
        {
            var component = this;
            var specialGroups = new List<NewSpecialGroup>();

            specialGroups.Add(entity);

            return component.UpdateSpecialGroup(specialGroups).FirstOrDefault();
        }

        public int GetSpecialGroupCount(PagingData<SpecialGroupFilter, SpecialGroupSortEnumeration> searchInfo)
        {
            return EntitiesRepositoryFactory.NewSpecialGroupRepository.GetSpecialGroupCount(searchInfo);
        }

        /// <summary>
        /// When includeSpecialGroupValue is set, the values of all returned groups are fetched with
        /// one query and then split by NewSpecialGroupId. For example, groups 1 and 2 with values
        /// whose group ids are 1, 1 and 2 give group 1 two values and group 2 one. A group with no
        /// values gets an empty list.
        /// </summary>
        public List<NewSpecialGroup> SearchInSpecialGroup(PagingData<SpecialGroupFilter,
            SpecialGroupSortEnumeration> searchInfo, bool includeSpecialGroupValue)
        {
            var specialGroups = EntitiesRepositoryFactory.NewSpecialGroupRepository.SearchInSpecialGroup(searchInfo);

            if (includeSpecialGroupValue)
            {
                // Skips the value query entirely when no group matched.
                if (specialGroups.IsCollectionNotNullOrEmpty())
                {
                    var values = SearchValuesByIds(specialGroups.Select(t => t.Id).ToList());

                    foreach (var specialGroup in specialGroups)
                    {
                        specialGroup.NewSpecialGroupValues = values.Where(t => t.NewSpecialGroupId == specialGroup.Id).ToList();
                    }
                }
            }

            return specialGroups;
        }
        /// <summary>
        /// Null or empty input returns an empty list without querying. Otherwise the filter sets
        /// only ListOfIds, and the other paging settings keep the defaults of a new PagingData.
        /// </summary>
        internal List<NewSpecialGroup> SearchByIds(List<int> specialGroupIds, bool includeSpecialGroupValue)
        {
            if (specialGroupIds.IsCollectionNullOrEmpty())
            {
                return new List<NewSpecialGroup>();
            }

            var component = this;
            PagingData<SpecialGroupFilter, SpecialGroupSortEnumeration> filter = new PagingData<SpecialGroupFilter, SpecialGroupSortEnumeration>();
            filter.FilterData = new SpecialGroupFilter();
            filter.FilterData.ListOfIds = specialGroupIds;
            return component.SearchInSpecialGroup(filter, includeSpecialGroupValue);
        }
        /// <summary>
        /// Collects every field error first and then throws once, so a caller sees both a bad Id
        /// and a blank Name together. A null entity throws immediately.
        /// </summary>
        private static void ValidateSpecialGroup(NewSpecialGroup entity)
        {
            if (entity == null)
                throw new CustomException(OperationResultStatus.PROC_SPARSPECIALGROUPVALUEADD_NULLREFRENCE_ENTITY);

            var errors = new List<OperationResultStatus>();

            // Rejects an Id of zero or less.
            if (entity.Id.CompareTo(0) <= 0)
            {
                errors.Add(OperationResultStatus.PROC_SPECIALGROUPVALUEUPDATED_ISWRONG);
            }

            if (string.IsNullOrWhiteSpace(entity.Name))
            {
                errors.Add(OperationResultStatus.PROC_SPECIALGROUPVALUEUPDATED_ISNULLORWHITESPACE);
            }

            if (errors.IsCollectionNullOrEmpty())
                return;

            StringBuilder sBuilder = new StringBuilder();
            // The exception text names the entity type followed by the offending id.
            sBuilder.AppendLine(DalnoroDefinitions.Entity.NewSpecialGroup.GetEnumName() + " " + Convert.ToString(entity.Id));

            throw new CustomException(errors.ToList(), sBuilder.ToString());
        }

        /// <summary>
        /// Rule hook called for each group after validation. Its body is empty, so it has no
        /// effect; anything it throws would stop the batch before saving.
        /// </summary>
        private static void RuleForSpecialGroup(NewSpecialGroup entity)
        {
        }
        #endregion SpecialGroup

        #region SpecialGroupValue
        public List<NewSpecialGroupValue> SearchInSpecialGroupValue(PagingData<SpecialGroupValueFilter,
            SpecialGroupValueSortEnumeration> searchInfo)
        {
            return EntitiesRepositoryFactory.NewSpecialGroupValueRepository.Search(searchInfo);
        }

        public int GetCountSpecialGroupValue(PagingData<SpecialGroupValueFilter, SpecialGroupValueSortEnumeration> searchInfo)
        {
            return EntitiesRepositoryFactory.NewSpecialGroupValueRepository.Count(searchInfo);
        }

        /// <summary>
        /// Validation requires a positive NewSpecialGroupId and a non-blank Name; the Id is not
        /// checked. The method returns the entity it was passed once the add and log have
        /// completed.
        /// </summary>
        public NewSpecialGroupValue AddValueToSpecialGroup(NewSpecialGroupValue entity)
        {
            #region Validation
            ValidateSpecialGroupValue(entity);
            #endregion Validation

            #region Rule
            RuleForSpecialGroupValue(entity);
            #endregion Rule


            using (TransactionScope ts = CreateTransactionScope())
            {
                #region Save
                var result = EntitiesRepositoryFactory.NewSpecialGroupValueRepository.Add(entity);
                #endregion Save
                #region Log
                // The log receives the input entity.
                EntitiesRepositoryFactory.LogRepository.InsertNewLog<NewSpecialGroupValue>(entity, ChangeTypesForLog.NewSpecialGroupValueInsert, CurrentCallSharedParameter);
                #endregion Log

                #region PostSave

                #endregion PostSave

                ts.Complete();

            }



            return entity;
        }

        /// <summary>
        /// Loads the stored value and copies only Name onto it, so NewSpecialGroupId is validated
        /// but not applied, and a value cannot move to another group this way.
        /// </summary>
        public NewSpecialGroupValue UpdateSpecialGroupValue(NewSpecialGroupValue entity)
        {
            #region Validation
            ValidateSpecialGroupValue(entity);
            #endregion Validation
            #region Rule
            RuleForUpdateSpecialGroupValue(entity);
            #endregion Rule
            #region PreSave

            List<int> newSpecialGroupValueIds = new List<int>();
            newSpecialGroupValueIds.Add(entity.Id);

            // Looks up the single id; if no stored value matches, the next check throws not-found
            // with that id.
            var oldspecialGroupValue = GetValuesByIds(newSpecialGroupValueIds).FirstOrDefault();



            if (oldspecialGroupValue == null)
                throw new CustomException(OperationResultStatus.PROC_SPARSPECIALGROUPVALUEUPDATE_NOTFOUND_INPUTID,
                   DalnoroDefinitions.Entity.NewSpecialGroupValue.GetEnumName() + " " + Convert.ToString(entity.Id));


            var result = oldspecialGroupValue;
            oldspecialGroupValue.Name = entity.Name;


            #endregion PreSave

            using (TransactionScope ts = CreateTransactionScope())
            {
                #region Save
                EntitiesRepositoryFactory.NewSpecialGroupValueRepository.Update(result);
                #endregion Save

                #region Log
                EntitiesRepositoryFactory.LogRepository.InsertNewLog<NewSpecialGroupValue>(result, ChangeTypesForLog.NewSpecialGroupValueUpdate, CurrentCallSharedParameter);
                #endregion Log

                #region PostSave

                #endregion PostSave


                ts.Complete();
            }

            return result;
        }

        /// <summary>
        /// Loads the value before deleting it, so an unknown id throws before any change. The
        /// loaded copy is also what the log records.
        /// </summary>
        public void DeleteValueFromNewSpecialGroup(int id)
        {
            List<int> newSpecialGroupValueIds = new List<int>();
            newSpecialGroupValueIds.Add(id);

            var deleteSpecialGroupValue = GetValuesByIds(newSpecialGroupValueIds).FirstOrDefault();


            if (deleteSpecialGroupValue == null)
                throw new CustomException(OperationResultStatus.PROC_SPARSPECIALGROUPVALUEDELETE_NOTFOUND_INPUTID,
                   DalnoroDefinitions.Entity.NewSpecialGroupValue.GetEnumName() + " " + Convert.ToString(id));
            using (TransactionScope ts = CreateTransactionScope())
            {
                #region Save
                EntitiesRepositoryFactory.NewSpecialGroupValueRepository.Delete(id);
                #endregion Save
                #region Log
                // Logs the record captured before Delete, so the entry holds the deleted value's
                // last stored data.
                EntitiesRepositoryFactory.LogRepository.InsertNewLog<NewSpecialGroupValue>(deleteSpecialGroupValue, ChangeTypesForLog.NewSpecialGroupValueDelete, CurrentCallSharedParameter);
                #endregion Log

                #region PostSave

                #endregion PostSave

                ts.Complete();

            }
        }

        /// <summary>
        /// Merges one value into another through the repository. Both ids must differ, both must
        /// exist and both must belong to the same group. No transaction scope or log entry is
        /// created here.
        /// </summary>
        public void MergeSpecialGroupValue(int sourceNewSpecialGroupValueId, int destinationNewSpecialGroupValueId)
        {
            if (sourceNewSpecialGroupValueId == destinationNewSpecialGroupValueId)
                throw new CustomException(OperationResultStatus.PROC_SPARSPECIALGROUPVALUEMERGE_SOURCE_DESTINATION_DUPLICATED);


            List<int> newSpecialGroupValueIds = new List<int>();
            newSpecialGroupValueIds.Add(sourceNewSpecialGroupValueId);
            newSpecialGroupValueIds.Add(destinationNewSpecialGroupValueId);

            var newSpecialGroupValues = GetValuesByIds(newSpecialGroupValueIds);

            // The ids are known to differ, so a missing source or destination leaves fewer than
            // two results. For example, if source 7 exists and destination 9 does not, the count
            // is 1 and the call throws.
            if (newSpecialGroupValues.Count() != 2)
                throw new CustomException(OperationResultStatus.PROC_SPARSPECIALGROUPVALUEMERGE_INPUTCOUNT_ERROR);

            // Compares the group ids of the two fetched values; their order does not affect the
            // check. The shared group id is then passed to the repository.
            if (newSpecialGroupValues[0].NewSpecialGroupId != newSpecialGroupValues[1].NewSpecialGroupId)
            {
                throw new CustomException(OperationResultStatus.PROC_SPARSPECIALGROUPVALUEMERGE_DIFFERENTGROUPID_DESTINATION);
            }

            EntitiesRepositoryFactory.NewSpecialGroupValueRepository.Merge(sourceNewSpecialGroupValueId, destinationNewSpecialGroupValueId, newSpecialGroupValues[0].NewSpecialGroupId);
        }


        /// <summary>
        /// Filters by ListOfSpecialGroupIds, so the result holds every value that belongs to the
        /// given groups, not values with those ids. For example, [3] returns all values whose
        /// NewSpecialGroupId is 3.
        /// </summary>
        internal List<NewSpecialGroupValue> SearchValuesByIds(List<int> specialGroupIds)
        {
            var component = this;
            PagingData<SpecialGroupValueFilter, SpecialGroupValueSortEnumeration> filter = new PagingData<SpecialGroupValueFilter, SpecialGroupValueSortEnumeration>();
            filter.FilterData = new SpecialGroupValueFilter();
            filter.FilterData.ListOfSpecialGroupIds = specialGroupIds;
            return component.SearchInSpecialGroupValue(filter);
        }
        /// <summary>
        /// Filters by ListOfIds, matching value ids. This is the lookup used by update, delete and
        /// merge.
        /// </summary>
        internal List<NewSpecialGroupValue> GetValuesByIds(List<int> newSpecialGroupValueIds)
        {
            var component = this;
            PagingData<SpecialGroupValueFilter, SpecialGroupValueSortEnumeration> filter = new PagingData<SpecialGroupValueFilter, SpecialGroupValueSortEnumeration>();
            filter.FilterData = new SpecialGroupValueFilter();
            filter.FilterData.ListOfIds = newSpecialGroupValueIds;
            return component.SearchInSpecialGroupValue(filter);
        }
        /// <summary>
        /// Requires a positive NewSpecialGroupId and a non-blank Name, and reports both failures
        /// together. Id is not checked, so the same validation serves both new and existing values.
        /// </summary>
        private static void ValidateSpecialGroupValue(NewSpecialGroupValue entity)
        {
            if (entity == null)
                throw new CustomException(OperationResultStatus.PROC_SPARSPECIALGROUPVALUEUPDATE_NULLREFRENCE_ENTITY);

            var errors = new List<OperationResultStatus>();

            if (entity.NewSpecialGroupId.CompareTo(0) <= 0)
            {
                errors.Add(OperationResultStatus.PROC_SPECIALGROUPVALUEUPDATED_ISWRONG);
            }
            if (string.IsNullOrWhiteSpace(entity.Name))
            {
                errors.Add(OperationResultStatus.PROC_SPARSPECIALGROUPVALUEUPDATE_INVALID_INPUTNAME);
            }

            if (errors.IsCollectionNullOrEmpty())
                return;

            StringBuilder sBuilder = new StringBuilder();
            sBuilder.AppendLine(DalnoroDefinitions.Entity.NewSpecialGroupValue.GetEnumName() + " " + Convert.ToString(entity.Id));


            throw new CustomException(errors.ToList(), sBuilder.ToString());
        }

        /// <summary>
        /// Rule hook for value updates, called after validation and before the stored value is
        /// loaded. Its body is empty.
        /// </summary>
        private static void RuleForUpdateSpecialGroupValue(NewSpecialGroupValue entity)
        {
        }

        /// <summary>
        /// Rule hook for value adds, called after validation and before the transaction. Its body
        /// is empty.
        /// </summary>
        private static void RuleForSpecialGroupValue(NewSpecialGroupValue entity)
        {
        }
        #endregion SpecialGroupValue
    }
}
