/*
 * Updates a branch's configuration in several ways and persists it, and supplies helpers for
 * yearly parameter files. Each BranchConfig update loads the stored config by branch code, copies
 * a subset of fields from the caller's object onto it, and passes it to SaveBranchConfigTable.
 * SaveBranchConfigTable writes the config onto its table row and logs the change inside one
 * transaction, then exports the row. An export failure resets the shared ParamFileChangeTracker
 * and is rethrown as a cache-update error. When caching is enabled, the yearly query returns only
 * rows whose ids are in the yearly cache.
 */
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.Framework.BusinessBase.Shared.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;
using DalnoroBusinessObject = Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Data.SqlTypes;
using Dalnoro.Business.Shared.Cache;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class ParamFileComponent : BaseComponent
    {
        #region LoginLogout
        /// <summary>
        /// The six listed properties are excluded both from the date rewrite and from the
        /// overwrite, so the row keeps its own identity, branch code and the four Ramezan dates.
        /// </summary>
        private static void CopyYearlyValuesExceptKeys(ParamFileYearly row, ParamFileYearly entity)
        {
            //update defaults
            var exceptionList = new List<string>();
            exceptionList.Add("Id");
            exceptionList.Add("BranchCode");
            exceptionList.Add("RamezanSDate");
            exceptionList.Add("RamezanEDate");
            exceptionList.Add("RamezanSDate2");
            exceptionList.Add("RamezanEDate2");

            // This runs before the overwrite, so the copied values already carry the rewritten
            // dates.
            entity.WriteStandardDateTimeToOriginalFieldsWithException(exceptionList);
            DalnoroReflectionHelper.OverWriteValuesWithExceptionList<ParamFileYearly, ParamFileYearly>(entity, row, exceptionList);
        }

        private static void LogParamFileYearlyInsert(ParamFileYearly entity)
        {
            // Inserts and removals record the same (Id, BranchCode) pair on the shared tracker.
            ParamFileChangeTracker.Current.Track(entity.Id, entity.BranchCode);
        }

        private static void LogParamFileYearlyRemove(ParamFileYearly entity)
        {
            ParamFileChangeTracker.Current.Track(entity.Id, entity.BranchCode);
        }
        #endregion

        #region DalnoroRelatedInformation

        /// <summary>
        /// Updates branch configuration related to Financial issues &amp; troublesome DALNORO Configs
        /// </summary>
        /// <param name="entity"></param>
        public BranchConfig UpdateBranchConfigWithDalnoroRelatedInformation(BranchConfig entity)
        {
            // Rejected before entity.BranchCode is read.
            if (entity == null)
                throw new InputParameterValidationException(OperationResultStatus.ArgumentIsNull);

            // The stored config, not the caller's object, is changed, saved and returned; the
            // caller's object only supplies values.
            var dbEntity = FindBranchConfig(entity.BranchCode, ParamFileReturnQueriesComponent.DefaultExpandForBranchConfig);

            ApplyFlaggedConfigFields(dbEntity, entity);
            ValidateBranchConfig(dbEntity);
            SaveBranchConfigTable(dbEntity);

            return dbEntity;
        }

        /// <summary>
        /// Updates branch configuration related to Finance issues
        /// </summary>
        /// <param name="entity"></param>
        public BranchConfig UpdateBranchConfigPayrollInfo(BranchConfig entity)
        {
            if (entity == null)
                throw new InputParameterValidationException(OperationResultStatus.ArgumentIsNull);

            var dbEntity = FindBranchConfig(entity.BranchCode, ParamFileReturnQueriesComponent.DefaultExpandForBranchConfig);

            ApplyPayFormatFields(dbEntity, entity);
            ValidateBranchConfig(dbEntity);
            SaveBranchConfigTable(dbEntity);

            return dbEntity;
        }

        /// <summary>
        /// Updates branch configuration related to Accounting Docuemnt Workflow
        /// </summary>
        /// <param name="entity"></param>
        public BranchConfig UpdateBranchConfigWithWorkflowRelatedInformation(BranchConfig entity)
        {
            if (entity == null)
                throw new InputParameterValidationException(OperationResultStatus.ArgumentIsNull);

            var dbEntity = FindBranchConfig(entity.BranchCode, ParamFileReturnQueriesComponent.DefaultExpandForBranchConfig);

            // Unlike the other two updates, this path calls no ValidateBranchConfig before saving.
            ApplyAllConfigFields(dbEntity, entity);
            SaveBranchConfigTable(dbEntity);

            return dbEntity;
        }

        public void UpdateBranchLogo(BranchLogo entity)
        {
            // Only checks that an active config exists for the branch; the found config is not
            // used after this check.
            var branchConfig = QueryActiveBranchConfigs(row => row.BranchCode == entity.BranchCode, ParamFileReturnQueriesComponent.DefaultExpandForBranchConfig)
                .FirstOrDefault();

            if (branchConfig == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.ParamFileNotFound);
            }

            // Mapping is given the logo entity itself, not the config found above.
            CurrentSession.Orchestration.MapBranchConfig(entity);
        }

        internal void SaveBranchConfigTable(BranchConfig config)
        {
            var businessObject = new BranchConfigTableBusinessObject(Database);

            var row = businessObject.GetQuery(item => item.BranchCode == config.BranchCode, ParamFileReturnQueriesComponent.DefaultExpandForBranchConfig)
                .FirstOrDefault();

            if (row != null)
            {
                // The row update and its change log share one scope, so both are committed only
                // when Complete runs; an exception before it rolls both back.
                using (var scope = DalnoroTransactionHelper.CreateScope(TransactionOptions))
                {
                    // Every value of the business config is copied onto the table row found by
                    // branch code.
                    DalnoroReflectionHelper.OverWriteAllValues<BranchConfig, BranchConfigTable>(config, row);
                    businessObject.Update(row);
                    new ChangeLogComponent(Database, CurrentSession).LogChange(row, ChangeTypesForLog.Update);
                    scope.Complete();
                }
            }

            // The export runs after the scope is disposed, so an export failure does not undo the
            // committed update; it resets the tracker and raises CacheUpdateFailed with the branch
            // code instead.
            try
            {
                ExportBranchConfigTable(row);
            }
            catch (Exception ex)
            {
                ParamFileChangeTracker.Current.Reset();
                throw new InputParameterValidationException(OperationResultStatus.CacheUpdateFailed,
                    string.Format(ExceptionMessages.CacheUpdateFailed, "BranchConfig", ex.Message, config.BranchCode));
            }
        }
        #endregion

        #region CacheBased

        private IQueryable<ParamFileYearly> GetParamFileYearlyQuery(ServicePredicateBuilder<ParamFileYearly> predicateBuilder)
        {
            if (predicateBuilder == null)
                throw new InputParameterValidationException(OperationResultStatus.ArgumentIsNull);

            // An authenticated user is required whether or not caching is enabled.
            if (!CurrentSession.UserId.HasValue)
                throw new InputParameterValidationException(OperationResultStatus.UserIsNotAuthenticated);

            var businessObject = new ParamFileYearlyBusinessObject(Database);

            if (!CacheSettings.IsCacheEnabled())
                return businessObject.GetQuery(predicateBuilder);

            // The predicate accepts every cached yearly row, so the id list covers the whole
            // yearly cache.
            var ids = FindYearlyCache(row => true).Select(row => row.Id).ToList();

            // An empty cache yields an empty result rather than a query with an empty IN list.
            if (CollectionHelper.IsCollectionNullOrEmpty(ids))
                return Enumerable.Empty<ParamFileYearly>().AsQueryable();

            // The cache ids are ANDed onto the caller's criteria, which changes the builder that
            // was passed in. For example, criteria "BranchCode = 5" with cached ids {3, 7} returns
            // only rows for branch 5 with Id 3 or 7.
            predicateBuilder.Criteria = predicateBuilder.Criteria.And(entity => entity.Id, OperatorEnum.In, ids);

            return businessObject.GetQuery(predicateBuilder);
        }

        internal BranchConfig FindBranchConfigByCode(int branchCode, List<string> exceptionFields = null)
        {
            // Returns null when no branch matches; exceptionFields is passed through unchanged.
            return SelectBranchConfigs(row => row.BranchCode == branchCode, exceptionFields).FirstOrDefault();
        }
        #endregion

    }
}
