/*
 * Reads, searches and updates month spec title records through the INewMonthSpecTitleRepository
 * that the repository factories passed to the base component supply. Update loads the stored rows
 * for the incoming ids, copies the incoming values into them, validates each merged row, then
 * writes all rows and a change log inside one transaction scope. Search loads rows with a shared
 * paging object, appends the item from GetNew, and then filters, sorts and pages that list in
 * memory using the caller's filter. Status codes, indexes and limits are read from
 * EmbeddedDataReader rather than written inline.
 */
using Dalnoro.Business.Shared.Components;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Dalnoro.Data.Repositories;
using Dalnoro.Data.Shared;
using ServiceShared;
using System.Transactions;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Data.CustomValidation;
using System.Linq.Expressions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using Singletons;

namespace Dalnoro.Business.Dalnoro.EntityComponents{

    public class NewMonthSpecTitleComponent : NewBaseComponent
    {
        
        /// <summary>
        /// Holds no state of its own; the factories and call parameters go to NewBaseComponent,
        /// which supplies the repository factory and SharedParameter used by Update.
        /// </summary>
        public NewMonthSpecTitleComponent(IDalnoroRepositoryFactory dalnoroRepositoryFactory,
                        ISharedRepositoryFactory sharedRepositoryFactory,
                        SharedParameters currentCallSharedParameter)
            :
            base(dalnoroRepositoryFactory,
                    sharedRepositoryFactory,
                    currentCallSharedParameter)
        {
        }

        #region Update
        /// <summary>
        /// Saves the stored rows, not the passed objects: each incoming entity is merged into its
        /// loaded row, and only those loaded rows are written and logged.
        /// </summary>
        public List<NewMonthSpecTitle> Update(List<NewMonthSpecTitle> entities)
        {
            // A null list is rejected before any repository call, so nothing is loaded or written.
            if (entities == null)
                throw new ValidationException((OperationResultStatus)EmbeddedDataReader.ReadInt32(31592));

            // Distinct keeps the id filter short when the list repeats an id; such duplicates all
            // merge into the same loaded row in turn, so the last one's values are the ones saved.
            List<int> entityIds = entities.Select(item => item.Id).Distinct().ToList();
            PagingData<MonthSpecTitleFilter, MonthSpecTitleSortEnumeration> pagingParam =
                new PagingData<MonthSpecTitleFilter, MonthSpecTitleSortEnumeration>();
            MonthSpecTitleFilter monthSpecTitleFilter = 
                new MonthSpecTitleFilter();

            monthSpecTitleFilter.EntityIds= entityIds;

            pagingParam.EntityFilter = monthSpecTitleFilter;

            // The stored rows are fetched in one query, filtered by id, before any entity is
            // checked.
            List<NewMonthSpecTitle> oldEntities =
                LoadTitles(pagingParam);
            foreach (NewMonthSpecTitle entity in entities)
            {
                // An entity whose id has no stored row stops the whole update with its id in the
                // message, before the transaction opens, so no row is saved.
                NewMonthSpecTitle oldEntity = oldEntities.FirstOrDefault(item => item.Id == entity.Id);
                if (oldEntity == null)
                    throw new ValidationException((OperationResultStatus)EmbeddedDataReader.ReadInt32(31596), string.Format(EntityNames.NewMonthSpecTitle, (object)entity.Id));
                // Copies values from the incoming entity onto the loaded row, passing Name and
                // SpecType as the exception list.
                DalnoroReflectionHelper.OverWriteValuesWithExceptionList(entity, oldEntity, new List<string>()
        {
          "Name",
          "SpecType"
        });
                // Validation runs on the merged row, so it checks what will actually be saved; the
                // first failing entity throws and nothing is written.
                ValidateUpdate(oldEntity);
                ValidateBusinessUpdate(oldEntity);
            }
            // The bulk update and the log insert share this scope, so both commit together or
            // neither does.
            TransactionScope ts = global::Dalnoro.Common.DataUtility.CreateCustomTransactionScope();
            try
            {
                DalnoroRepositoryFactory.GetRepository<INewMonthSpecTitleRepository>().AttachUpdateMulti(oldEntities);
                DalnoroRepositoryFactory.GetRepository<INewMonthSpecTitleRepository>().InsertNewLog(oldEntities, (ChangeTypesForLog)EmbeddedDataReader.ReadInt32(31600), SharedParameter);
                // Complete must run before Dispose; if either repository call throws, Complete is
                // skipped and disposing the scope rolls the work back.
                ts.Complete();
            }
            finally
            {
                if (ts != null)
                    ts.Dispose();
            }
            // Returns the caller's list as passed in, not the merged rows that were saved.
            return entities;
        }
        #endregion

        #region Search
        public List<NewMonthSpecTitle> Search(
            PagingData<MonthSpecTitleFilter, MonthSpecTitleSortEnumeration> searchInfo)
        {
            // Loads with the shared paging object from MonthSpecTitlePagingHolder, not with
            // searchInfo; searchInfo is only applied afterwards, in memory.
            List<NewMonthSpecTitle> newMonthSpecTitleList = LoadTitles(MonthSpecTitlePagingHolder.MonthSpecTitlePaging);
            // The GetNew item is added before filtering, so the caller's filter, sort and paging
            // apply to it like any stored row.
            newMonthSpecTitleList.Add(GetNew());
            return ApplyFilterAndPreparePagingData(searchInfo, newMonthSpecTitleList);
        }
        #endregion

        #region Utils



        #region Select

        /// <summary>
        /// Thin wrapper over the repository's Select; Update and Search both load their rows
        /// through it.
        /// </summary>
        internal List<NewMonthSpecTitle> LoadTitles(PagingData<MonthSpecTitleFilter, MonthSpecTitleSortEnumeration> pagingInfo)
        {
            return this.DalnoroRepoFactory.GetRepository<INewMonthSpecTitleRepository>().Select(pagingInfo);
        }


        #region Misc
        /// <summary>
        /// Builds a new list on each call with two fixed overtime titles whose ids come from
        /// NewMonthSpecTitleStaticId, so callers may change the list without affecting later calls.
        /// </summary>
        public static IEnumerable<NewMonthSpecTitle> GetUndefinedNewMonthSpecTitles()
        {
            List<NewMonthSpecTitle> undefinedNewMonthSpecTitles = new List<NewMonthSpecTitle>();
            NewMonthSpecTitle maxOvertimeTitle = new NewMonthSpecTitle();
            maxOvertimeTitle.Id = (int)(NewMonthSpecTitleStaticId.MonthMaxOvertime);
            maxOvertimeTitle.Name = "MonthSpec1";
            maxOvertimeTitle.Title = "سقف اضافه کار ماهیانه";
            maxOvertimeTitle.IsOvertime = true;
            undefinedNewMonthSpecTitles.Add(maxOvertimeTitle);
            NewMonthSpecTitle addWorkTitle = new NewMonthSpecTitle();
            addWorkTitle.Id = (int)(NewMonthSpecTitleStaticId.MonthAddWork);
            addWorkTitle.Name = "MonthSpec2";
            addWorkTitle.Title = "اضافه کار خارج از کارت";
            addWorkTitle.IsOvertime = true;
            undefinedNewMonthSpecTitles.Add(addWorkTitle);

            return undefinedNewMonthSpecTitles;
        }

        #endregion

        #endregion

        #region ApplyFilterAndPreparePagingData


        /// <summary>
        /// Works on the in-memory list in a fixed order: filters narrow the list first, then one
        /// sort is applied, then one page is cut, so paging counts only matching rows in their
        /// sorted order.
        /// </summary>
        private List<NewMonthSpecTitle> ApplyFilterAndPreparePagingData(PagingData<MonthSpecTitleFilter, MonthSpecTitleSortEnumeration> pagingInfo,
            List<NewMonthSpecTitle> titles)
        {
            // An empty or null list is returned as is, with no filtering, sorting or paging.
            if (titles.IsCollectionNullOrEmpty())
                return titles;
            // Without paging info or a filter, the list comes back unfiltered, unsorted and
            // unpaged; past this point pagingInfo is known to be non-null.
            MonthSpecTitleFilter monthSpecTitleFilter = pagingInfo != null ? pagingInfo.EntityFilter : null;
            if (monthSpecTitleFilter == null)
                return titles;

            // Each set criterion narrows the result further, so the filters combine as AND; unset
            // ids, null flags and empty strings are skipped.
            if (monthSpecTitleFilter.EntityIds.IsCollectionNotNullOrEmpty())
                titles = titles.Where(item => (monthSpecTitleFilter.EntityIds.Contains(item.Id))).ToList();
            bool? nullable = monthSpecTitleFilter.IsOvertime;
            if (nullable.HasValue)
                titles = titles.Where(item => (monthSpecTitleFilter.IsOvertime == item.IsOvertime)).ToList();
            nullable = monthSpecTitleFilter.IsActive;
            if (nullable.HasValue)
                titles = titles.Where(item => (monthSpecTitleFilter.IsActive == item.IsActive)).ToList();
            // Both the Name and SpecType filters are substring matches against each item's Title.
            if (!String.IsNullOrEmpty(monthSpecTitleFilter.Name))
                titles = titles.Where(item => (item.Title.Contains(monthSpecTitleFilter.Name))).ToList();
            if (!String.IsNullOrEmpty(monthSpecTitleFilter.SpecType))
                titles = titles.Where(item => (item.Title.Contains(monthSpecTitleFilter.SpecType))).ToList();

            // Only the sort item at an index read from embedded data is used; any others in
            // SortItems are ignored.
            if (pagingInfo.SortItems.IsCollectionNotNullOrEmpty())
            {

                MonthSpecTitleSortEnumeration sortProperty = pagingInfo.SortItems.ElementAt(EmbeddedDataReader.ReadInt32(31652)).PropertyEnum;
                SortTypeEnum sortType;
                switch (sortProperty)
                {
                    case MonthSpecTitleSortEnumeration.MonthSpecTitleFilter_SortById:
                        sortType = pagingInfo.SortItems.ElementAt(EmbeddedDataReader.ReadInt32(31656)).SortType;
                        // Asc gives an ascending order; any other sort type orders descending only
                        // when its value equals the embedded one, otherwise the list keeps its
                        // filtered order.
                        if (sortType != SortTypeEnum.Asc)
                        {
                            if ((int)sortType == EmbeddedDataReader.ReadInt32(31660))
                                titles = titles.OrderByDescending(item => item.Id).ToList();
                            break;
                        }
                        else
                            titles = titles.OrderBy(item => item.Id).ToList();
                        break;
                    case MonthSpecTitleSortEnumeration.MonthSpecTitleFilter_SortByName:
                        sortType = pagingInfo.SortItems.ElementAt(EmbeddedDataReader.ReadInt32(31664)).SortType;
                        if (sortType != SortTypeEnum.Asc)
                        {
                            if ((int)sortType == EmbeddedDataReader.ReadInt32(31668))
                                titles = titles.OrderByDescending(item => item.Name).ToList();
                            break;
                        }
                        else
                            titles = titles.OrderBy(item => item.Name).ToList();
                        break;
                    case MonthSpecTitleSortEnumeration.MonthSpecTitleFilter_SortByTitle:
                        sortType = pagingInfo.SortItems.ElementAt(EmbeddedDataReader.ReadInt32(31672)).SortType;
                        if (sortType != SortTypeEnum.Asc)
                        {
                            if ((int)sortType == EmbeddedDataReader.ReadInt32(31676))
                                titles = titles.OrderByDescending(item => item.Title).ToList();
                            break;
                        }
                        else
                            titles = titles.OrderBy(item => item.Title).ToList();
                        break;
                    case MonthSpecTitleSortEnumeration.MonthSpecTitleFilter_SortByIsOvertime:
                        sortType = pagingInfo.SortItems.ElementAt(EmbeddedDataReader.ReadInt32(31680)).SortType;
                        if (sortType != SortTypeEnum.Asc)
                        {
                            if ((int)sortType == EmbeddedDataReader.ReadInt32(31684))
                                titles = titles.OrderByDescending(item => item.IsOvertime).ToList();
                            break;
                        }
                        else
                            titles = titles.OrderBy(item => item.IsOvertime).ToList();
                        break;
                    case MonthSpecTitleSortEnumeration.MonthSpecTitleFilter_SortBySpecType:
                        sortType = pagingInfo.SortItems.ElementAt(EmbeddedDataReader.ReadInt32(31688)).SortType;
                        if (sortType != SortTypeEnum.Asc)
                        {
                            if ((int)sortType == EmbeddedDataReader.ReadInt32(31692))
                                titles = titles.OrderByDescending(item => item.IsActive).ToList();
                            break;
                        }
                        else
                            titles = titles.OrderBy(item => item.IsActive).ToList();
                        break;
                }
            }
            // The page index is reduced by an embedded offset before being multiplied by PageSize,
            // giving the number of rows to skip; PageSize rows are then taken, and a page past the
            // end yields an empty list.
            if (pagingInfo.PageInfo != null)
                titles = titles.Skip((pagingInfo.PageInfo.PageIndex - EmbeddedDataReader.ReadInt32(31696)) * pagingInfo.PageInfo.PageSize).Take(pagingInfo.PageInfo.PageSize).ToList();

            return titles;
        }

        #endregion

        #endregion

        #region Validation

        #region Update
        /// <summary>
        /// Gathers every failed rule into one list so the caller gets all statuses in a single
        /// exception, rather than stopping at the first.
        /// </summary>
        private static void ValidateUpdate(NewMonthSpecTitle entity)
        {
            if (entity == null)
                throw new ValidationException((OperationResultStatus)EmbeddedDataReader.ReadInt32(31700));
            StringBuilder stringBuilder = new StringBuilder();
            List<OperationResultStatus> operationResultStatusList = new List<OperationResultStatus>();
            if (entity == null)
                throw new ValidationException((OperationResultStatus)EmbeddedDataReader.ReadInt32(31704));
            // Ids below an embedded lower bound are flagged.
            if (entity.Id < EmbeddedDataReader.ReadInt32(31708))
                operationResultStatusList.Add((OperationResultStatus)EmbeddedDataReader.ReadInt32(31712));
            if (DalnoroStringHelper.IsDalnoroStringNull(entity.Name))
                operationResultStatusList.Add((OperationResultStatus)EmbeddedDataReader.ReadInt32(31716));
            if (DalnoroStringHelper.IsDalnoroStringNull(entity.Title))
                operationResultStatusList.Add((OperationResultStatus)EmbeddedDataReader.ReadInt32(31720));
            // A time range whose start is after its end is flagged; the two checks below then
            // require ValueTime to lie within FromTime to ToTime inclusive, each for its own
            // counter type with its own status.
            if (entity.FromTime > entity.ToTime)
                operationResultStatusList.Add((OperationResultStatus)EmbeddedDataReader.ReadInt32(31724));
            if (entity.CounterType == CardTimerCounterEnumeration.Time && (entity.ValueTime < entity.FromTime || entity.ValueTime > entity.ToTime))
                operationResultStatusList.Add((OperationResultStatus)EmbeddedDataReader.ReadInt32(31728));
            if ((int)entity.CounterType == EmbeddedDataReader.ReadInt32(31732) && (entity.ValueTime < entity.FromTime || entity.ValueTime > entity.ToTime))
                operationResultStatusList.Add((OperationResultStatus)EmbeddedDataReader.ReadInt32(31736));
            // Each custom rule failure adds its status and a formatted line naming the property
            // and the expected right-hand value.
            foreach (CustomValidationResult customValidationResult in CustomValidatorChecker.CheckValidity<NewMonthSpecTitle>(entity, StringListHolder.Items))
            {
                operationResultStatusList.Add(customValidationResult.ResultDescription);
                StringBuilder messageBuilder = stringBuilder;
                string messageFormat = EntityNames.NewEmployeeSpecTitle;
                object[] messageArgs = new object[EmbeddedDataReader.ReadInt32(31740)];
                messageArgs[EmbeddedDataReader.ReadInt32(31744)] = customValidationResult.PropertyName;
                messageArgs[EmbeddedDataReader.ReadInt32(31748)] = customValidationResult.RightValue;
                messageBuilder.AppendLine(string.Format(messageFormat, messageArgs));
            }
            // Throws only when the number of failures exceeds an embedded threshold; the entity id
            // line is appended last, after all custom rule messages.
            if (operationResultStatusList.Count > EmbeddedDataReader.ReadInt32(31752))
            {
                stringBuilder.AppendLine(string.Format(EntityNames.NewMonthSpecTitle, (object)entity.Id));
                throw new ValidationException(operationResultStatusList, stringBuilder.ToString());
            }
        }

        private static void ValidateBusinessUpdate(NewMonthSpecTitle entity)
        {

        }

        #endregion




        #endregion
    }
}
