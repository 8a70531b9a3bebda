/*
 * Adds, updates, merges and queries organisational sections, and keeps the in-memory section cache
 * in step with the database. Each write validates first, then saves the section and a log row
 * inside one TransactionScope, then reloads the affected cache entries after commit. If that
 * reload fails, the whole section cache is reloaded and an exception is thrown, even though the
 * database change is already committed. Reads come in two forms: unscoped ones, and "current user"
 * ones that need a connected employee number and AND in the current-user predicate or criteria.
 * Parent and child checks walk the cached TFather links through GetSectionWithDescendants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;
using Dalnoro.Data;
using ServiceShared;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Business.Shared.Cache;
using System.Data.Entity;
using MD.PersianDateTime;

using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;

using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.Framework.BusinessBase;
using System.Data.Entity.Infrastructure;
using LinqKit;
using Dalnoro.Business.Workflow.EntityComponents;

using Dalnoro.SharedConcepts.DtoMobile;
using ServiceShared.ServiceLayerShared;
using Dalnoro.ExternalResouces.Workflow;


namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class SectionComponent : BaseComponent
    {
        /// <summary>
        /// Set by the first Dispose call so later calls return early and base.Dispose runs only
        /// once.
        /// </summary>
        private bool disposed;

        #region Constructor

        /// <summary>
        /// Holds no state of its own; the database and shared parameters go to BaseComponent, which
        /// supplies Database and LogUnitOfWork.
        /// </summary>
        public SectionComponent(DalnoroEntities database, SharedParameters sharedParameter)
            : base(database, sharedParameter)
        {
        }

        #endregion

        #region Main Methods

        /// <summary>
        /// Creates a section and runs the post-create stored procedure, returning the same entity
        /// instance. All preparation and checks run before any write, so a rejected section leaves
        /// nothing behind.
        /// </summary>
        public Section AddSectionWithDalnoroRelatedInformation(Section entity)
        {
            if (entity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.ArgumentIsNull);
            }

            // PrepareNewSection must run before CheckSectionCanBeAdded, because it may replace
            // RadehId and the check then verifies that RadehId against the branch radeh list.
            PrepareNewSection(entity);
            ValidateSection(entity);
            CheckSectionCanBeAdded(entity);

            var sectionBobj = Database.SectionBusinessObject;
            var logSectionBobj = LogUnitOfWork.LogSectionBusinessObject;

            using (var parameterFileComponent = new ParamFileComponent(Database, LogUnitOfWork))
            {
                // The branch config is looked up by the incoming BranchCode; an unknown branch
                // stops the add before the transaction opens.
                var branchNumber = entity.BranchCode;

                var branchConfigCache = parameterFileComponent.FindCachedBranchConfig(branchNumber);
                if (branchConfigCache == null)
                    throw new InputParameterValidationException(OperationResultStatus.WrongKeyWasSent);

                // This date value is built from the branch's SystemStartDate and the current local
                // time, and is passed only to the stored procedure.
                var currentStandardDateTimeWithSomeAdditional = new PersianDateTime(branchConfigCache.SystemStartDate, DateTime.Now);


                // The insert, the insert log and the stored procedure commit only if ts.Complete
                // is reached; an exception in any of them leaves the scope uncompleted, so
                // enlisted work is rolled back.
                using (TransactionScope ts = new TransactionScope(GetCompletedTransactionScope))
                {
                    sectionBobj.Add(entity);


                    logSectionBobj.Add(entity, ChangeTypesForLog.Insert, "");


                    // A brand-new section has no earlier manager, so the procedure receives null
                    // as the previous manager number.
                    int? previousManagerEmpNo = null;

                    sectionBobj.spAfterCreateSection
                    (entity.Sec_No, previousManagerEmpNo, entity.ManagerEmp_No, currentStandardDateTimeWithSomeAdditional, ConnectedEmployeeFullName, entity.WF_NotifyEmp_No, entity.WF_NotifyAddEmp_No, entity.WF_NotifyDelEmp_No);

                    ts.Complete();
                }

                // The cache reload runs after commit and outside the transaction. On failure the
                // full section cache is reloaded so it matches the database, and the caller still
                // gets an error although the row exists.
                try
                {
                    ReloadSectionCache(entity);
                }
                catch (Exception ex)
                {
                    CacheManager.Instance.ReloadSections();
                    throw ExceptionHelper.CreateDalnoroException(OperationResultStatus.AddNewEntityToAnotherDbFailed, typeof(Section).Name, OperationResultArgument.AddEntityExceptionDescription(DatabaseOperationType.ADD, ex), entity.Sec_No);
                }

                return entity;
            }
        }

        /// <summary>
        /// Updates the editable fields of an existing section. The incoming entity is merged onto a
        /// freshly loaded copy, which is then validated and saved, and that loaded copy is returned
        /// instead of the argument.
        /// </summary>
        public Section UpdateSectionWithDalnoroRelatedInformation(Section entity)
        {
            if (entity == null)
                throw new InputParameterValidationException(OperationResultStatus.ArgumentIsNull);


            var sectionBobj = Database.SectionBusinessObject;
            var logSectionBobj = LogUnitOfWork.LogSectionBusinessObject;

            using (var parameterFileComponent = new ParamFileComponent(Database, LogUnitOfWork))
            {
                var sectionNumber = entity.Sec_No;
                var includesField = new List<string>();
                // Gates is eagerly loaded because the loaded copy's Gates collection is replaced
                // from the incoming entity further down.
                includesField.Add("Gates");

                // Returns null both for a missing section and for one outside the current user's
                // predicate; both cases are reported as a wrong section number.
                var beforeStandardSectionData = FindCurrentUserSectionByNumber(sectionNumber, includesField);
                if (beforeStandardSectionData == null)
                    throw ExceptionHelper.CreateDalnoroException(OperationResultStatus.BusinessRuleValidationFailed, OperationResultArgument.WrongSectionNumber(entity.Sec_No));


                // The old manager must be read before CopyEditableFields, because ManagerEmp_No is
                // not in that method's exclusion list and gets overwritten.
                var beforeChangeManager = beforeStandardSectionData.ManagerEmp_No;
                var afterChangeManager = entity.ManagerEmp_No;


                // After this copy, the loaded section holds the caller's values except for the
                // workflow fields, RadehId and BranchCode, which keep their stored values.
                CopyEditableFields(beforeStandardSectionData, entity);
                ValidateSection(beforeStandardSectionData);
                CheckSectionCanBeUpdated(beforeStandardSectionData);

                // The branch config is chosen by the incoming BranchCode, while the stored
                // BranchCode itself is left unchanged by the copy above.
                var branchNumber = entity.BranchCode;

                var branchConfigCache = parameterFileComponent.FindCachedBranchConfig(branchNumber);
                if (branchConfigCache == null)
                    throw new InputParameterValidationException(OperationResultStatus.WrongKeyWasSent);


                var currentStandardDateTimeWithSomeAdditional =
                   new PersianDateTime(branchConfigCache.SystemStartDate, DateTime.Now);

                // Gates is assigned directly, outside the reflection copy, so the saved section
                // gets the caller's gate collection.
                beforeStandardSectionData.Gates = entity.Gates;

                using (TransactionScope ts = new TransactionScope(GetCompletedTransactionScope))
                {
                    sectionBobj.Update(beforeStandardSectionData);
                    // The stored procedure runs only when the manager number changes. For example,
                    // 1200 → 1350 calls the procedure and logs the note, while 1200 → 1200 only
                    // writes a plain update log.
                    if (beforeChangeManager != afterChangeManager)
                    {
                        sectionBobj.spAfterUpdateSection
                                    (entity.Sec_No, beforeChangeManager, afterChangeManager,
                                    currentStandardDateTimeWithSomeAdditional, ConnectedEmployeeFullName, entity.WF_NotifyEmp_No, entity.WF_NotifyAddEmp_No, entity.WF_NotifyDelEmp_No);

                        logSectionBobj.Add(beforeStandardSectionData,
                                    ChangeTypesForLog.Update, "Call change manager procedure");
                    }
                    else
                    {
                        logSectionBobj.Add(beforeStandardSectionData,
                            ChangeTypesForLog.Update, "");
                    }
                    ts.Complete();
                }

                // For non-group sections, the section number is passed as a one-item list with
                // true to GetSectionsCacheBySectionNumbersFromDb after commit; its return value is
                // discarded.
                if (!beforeStandardSectionData.IsGroup)
                {
                    var sectionNumbers = new List<int>();
                    sectionNumbers.Add(entity.Sec_No);
                    GetSectionsCacheBySectionNumbersFromDb(sectionNumbers, true);
                }

                // Same recovery as in the add path: a failed refresh triggers a full section cache
                // reload, then an exception, with the update already committed.
                try
                {
                    RefreshSectionCache(beforeStandardSectionData);
                }
                catch (Exception ex)
                {
                    CacheManager.Instance.ReloadSections();
                    throw ExceptionHelper.CreateDalnoroException(OperationResultStatus.UpdateEntityToAnotherDbFailed, typeof(Section).Name, OperationResultArgument.UpdateEntityExceptionDescription(DatabaseOperationType.ADD, ex), entity.Sec_No);
                }

                return beforeStandardSectionData;
            }
        }



        /// <summary>
        /// Counts the requests for one section with a date up to requestComponent.StartShamsiDate
        /// where ReqState is null or 0 and ReqRespType is not 2. The list named reqNo holds the
        /// section number.
        /// </summary>
        public int GetManagerNotExecuteRequestCount(int secNo)
        {
            using (var requestComponent = new RequestComponent(Database, LogUnitOfWork))
            {
                RequestFilter requestFilter = new RequestFilter();
                List<int> reqNo = new List<int>();
                reqNo.Add(secNo);
                requestFilter.SecNos = reqNo;
                requestFilter.ReqValToDate = requestComponent.StartShamsiDate;
                var requests = requestComponent.GetMobileRequests(requestFilter, null, null);

                return requests.Count(i => (i.ReqState == null || i.ReqState == 0) && i.ReqRespType != 2);
            }
        }

        /// <summary>
        /// Updates only the workflow fields, ManagerEmp_No and RadehId of a section visible to the
        /// current user. Unlike the editable-field update, no stored procedure runs here, even when
        /// ManagerEmp_No changes.
        /// </summary>
        public Section UpdateSectionWithWithWorkFlowRelatedInformation(Section entity)
        {
            if (entity == null)
                throw new InputParameterValidationException(OperationResultStatus.ArgumentIsNull);

            var sectionBobj = Database.SectionBusinessObject;
            var logSectionBobj = LogUnitOfWork.LogSectionBusinessObject;

            var beforeStandardSectionData = FindCurrentUserSectionByNumber(entity.Sec_No, null);
            if (beforeStandardSectionData == null)
                throw ExceptionHelper.CreateDalnoroException(OperationResultStatus.BusinessRuleValidationFailed,
                    OperationResultArgument.WrongSectionNumber(entity.Sec_No));


            using (var radehComponent = new RadehComponent(Database, LogUnitOfWork))
            {
                // The radeh must exist in GetBranchRadehQuery; a missing one is reported with the
                // section number, not the radeh id.
                var radeh = radehComponent.GetBranchRadehQuery(row => row.Id == entity.RadehId, null).FirstOrDefault();

                if (radeh == null)
                    throw ExceptionHelper.CreateDalnoroException(OperationResultStatus.BusinessRuleValidationFailed, OperationResultArgument.WrongSectionNumber(entity.Sec_No));

                // The comparison uses the stored BranchCode. For example, a section in branch 10
                // cannot be given a radeh from branch 20.
                if (beforeStandardSectionData.BranchCode != radeh.BranchCode)
                    throw ExceptionHelper.CreateDalnoroException(OperationResultStatus.CustomBusinessRuleValidationFailed, OperationResultArgument.WrongSectionNumber(entity.Sec_No));
            }

            // Copies only the fields listed in CopyWorkflowFields onto the loaded section; every
            // other column keeps its stored value.
            CopyWorkflowFields(beforeStandardSectionData, entity);

            using (TransactionScope ts = new TransactionScope(GetCompletedTransactionScope))
            {
                sectionBobj.Update(beforeStandardSectionData);
                logSectionBobj.Add(beforeStandardSectionData, ChangeTypesForLog.Update, "");
                ts.Complete();
            }

            try
            {
                RefreshSectionCache(beforeStandardSectionData);
            }
            catch (Exception ex)
            {
                CacheManager.Instance.ReloadSections();
                throw ExceptionHelper.CreateDalnoroException(OperationResultStatus.UpdateEntityToAnotherDbFailed, typeof(Section).Name, OperationResultArgument.UpdateEntityExceptionDescription(DatabaseOperationType.ADD, ex), entity.Sec_No);
            }

            return beforeStandardSectionData;
        }

        /// <summary>
        /// Merges one section into another after checks against the current user's cached view.
        /// Both sections must be visible, in the same branch and distinct, and the destination must
        /// not lie under the source.
        /// </summary>
        public void MergeSection(int sourceSectionNumber, int destinationSectionNumber)
        {
            var sourceSection = FindCachedSection(sourceSectionNumber);
            if (sourceSection == null)
                throw ExceptionHelper.CreateDalnoroException(OperationResultStatus.BusinessRuleValidationFailed, OperationResultArgument.WrongSectionNumber(sourceSectionNumber));

            var destinationSection = FindCachedSection(destinationSectionNumber);
            if (destinationSection == null)
                throw ExceptionHelper.CreateDalnoroException(OperationResultStatus.BusinessRuleValidationFailed, OperationResultArgument.WrongSectionNumber(destinationSectionNumber));

            if (destinationSection.BranchCode != sourceSection.BranchCode)
                throw new InputParameterValidationException(OperationResultStatus.CustomBusinessRuleValidationFailed);

            // Merging into a descendant would create a cycle. For example, if 5 → 8 → 12, merging
            // 5 into 12 is rejected because 12 is among the descendants of 5.
            var sourceDescendants = GetSectionWithDescendants(sourceSectionNumber);
            if (sourceSectionNumber == destinationSectionNumber || sourceDescendants.Any(child => child.Sec_No == destinationSectionNumber))
                throw ExceptionHelper.CreateDalnoroException(OperationResultStatus.CustomBusinessRuleValidationFailed, OperationResultArgument.WrongSectionNumber(sourceSectionNumber));

            // The database merge is not wrapped in a TransactionScope here, and the cache is
            // updated only after it returns.
            Database.SectionBusinessObject.MergeSection(sourceSectionNumber, destinationSectionNumber);

            try
            {
                // Merging can move users and employees as well as sections, so a failure here
                // reloads all three caches before the error is rethrown.
                MergeSectionCaches(sourceSectionNumber, destinationSectionNumber, destinationSection.BranchCode);
            }
            catch (Exception ex)
            {
                CacheManager.Instance.ReloadUsers();
                CacheManager.Instance.ReloadEmployees();
                CacheManager.Instance.ReloadSections();
                throw ExceptionHelper.CreateDalnoroException(OperationResultStatus.UpdateEntityToAnotherDbFailed, "User, Employee, Section", OperationResultArgument.UpdateEntityExceptionDescription(DatabaseOperationType.ADD, ex), sourceSectionNumber);
            }
        }

        #endregion


        #region Load Data Methods

        /// <summary>
        /// Unscoped database lookup; returns null when no row matches.
        /// </summary>
        internal Section FindSectionByNumber(int sectionNumber, List<string> includes = null)
        {
            return QuerySections(row => row.Sec_No == sectionNumber, includes).FirstOrDefault();
        }

        /// <summary>
        /// Same lookup, restricted to sections passing the current user's predicate; throws if no
        /// user is connected.
        /// </summary>
        internal Section FindCurrentUserSectionByNumber(int sectionNumber, List<string> includes = null)
        {
            return QueryCurrentUserSections(row => row.Sec_No == sectionNumber, includes).FirstOrDefault();
        }

        internal List<Section> FindSectionsWhere(Expression<Func<Section, bool>> predicate, List<string> includes = null)
        {
            return QuerySections(predicate, includes).ToList();
        }

        internal List<Section> FindCurrentUserSectionsWhere(Expression<Func<Section, bool>> predicate, List<string> includes = null)
        {
            return QueryCurrentUserSections(predicate, includes).ToList();
        }

        /// <summary>
        /// Unscoped cache lookup, used where every section counts, such as duplicate-number and
        /// existence checks.
        /// </summary>
        internal SectionCache FindCachedSectionByNumber(int sectionNumber)
        {
            return FindCachedSectionsWhere(row => row.Sec_No == sectionNumber).FirstOrDefault();
        }

        /// <summary>
        /// Cache lookup limited to the current user's sections; throws UserNotLoggedInToThisSession
        /// when no employee number is cached.
        /// </summary>
        internal SectionCache FindCachedSection(int sectionNumber)
        {
            return FindCurrentUserCachedSectionsWhere(row => row.Sec_No == sectionNumber).FirstOrDefault();
        }

        internal List<SectionCache> FindCachedSectionsWhere(Expression<Func<SectionCache, bool>> predicate)
        {
            return CacheManager.Instance.GetSections(predicate).ToList();
        }

        internal List<SectionCache> FindCurrentUserCachedSectionsWhere(Expression<Func<SectionCache, bool>> predicate)
        {
            // The employee number only gates access here; the user restriction itself comes from
            // GetCurrentUserSectionCachePredicate.
            var empNo = GetConnectedUserEmpNoFromCache();

            if (empNo == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.UserNotLoggedInToThisSession);
            }

            // The q => true seed gives PredicateBuilder.And a starting expression, so the result
            // is seed AND caller predicate AND user predicate. Unlike QueryCurrentUserSections, a
            // null predicate is not rejected here.
            Expression<Func<SectionCache, bool>> filter = q => true;
            filter = LinqKit.PredicateBuilder.And(LinqKit.PredicateBuilder.And(filter, predicate), GetCurrentUserSectionCachePredicate());

            return FindCachedSectionsWhere(filter);
        }

        /// <summary>
        /// Returns every cached descendant of a section, found depth-first through TFather, but not
        /// the section itself. For example, if 1 has children 2 and 3 and 2 has child 4, the result
        /// is [2, 3, 4]. It returns an empty list for a leaf, issues one cache query per visited
        /// section, and relies on the TFather links having no cycle.
        /// </summary>
        internal List<SectionCache> GetSectionWithDescendants(int sectionNumber)
        {
            var sectionsCache = new List<SectionCache>();

            var result = FindCachedSectionsWhere(row => row.TFather == sectionNumber).ToList();

            if (CollectionHelper.IsCollectionNullOrEmpty(result)) return sectionsCache;

            sectionsCache.AddRange(result);

            foreach (var sectionCache in result)
            {
                sectionsCache.AddRange(GetSectionWithDescendants(sectionCache.Sec_No));
            }

            return sectionsCache;
        }

        /// <summary>
        /// Returns a deferred query; nothing runs until the caller enumerates it.
        /// </summary>
        internal IQueryable<Section> QuerySections(Expression<Func<Section, bool>> predicate, List<string> includes = null)
        {
            return Database.SectionBusinessObject.BeginQuery(predicate, includes);
        }

        internal IQueryable<Section> QueryCurrentUserSections(Expression<Func<Section, bool>> predicate, List<string> includes = null)
        {
            // A null predicate is rejected here, because it is combined with the user predicate
            // below.
            if (predicate == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.ArgumentIsNull);
            }

            var empNo = GetConnectedUserEmpNoFromCache();

            if (empNo == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.UserNotLoggedInToThisSession);
            }

            var sectionBobj = Database.SectionBusinessObject;

            Expression<Func<Section, bool>> filter = q => true;
            predicate = LinqKit.PredicateBuilder.And(LinqKit.PredicateBuilder.And(filter, predicate), GetCurrentUserSectionPredicate());

            // Expand inlines the invocations that LinqKit's PredicateBuilder.And creates, so
            // Entity Framework can translate the combined expression.
            return sectionBobj.BeginQuery(predicate.Expand(), includes);
        }

        internal IQueryable<Section> QuerySections(ServicePredicateBuilder<Section> predicate)
        {
            return Database.SectionBusinessObject.BeginQuery(predicate);
        }

        /// <summary>
        /// Same scoping for the ServicePredicateBuilder form. The caller's builder is changed in
        /// place: its Criteria keeps the added user criteria after the call.
        /// </summary>
        internal IQueryable<Section> QueryCurrentUserSections(ServicePredicateBuilder<Section> predicate)
        {
            if (predicate == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.ArgumentIsNull);
            }

            var empNo = GetConnectedUserEmpNoFromCache();

            if (empNo == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.UserNotLoggedInToThisSession);
            }

            var sectionBobj = Database.SectionBusinessObject;

            predicate.Criteria = predicate.Criteria.And(GetCurrentUserSectionCriteria());

            return sectionBobj.BeginQuery(predicate);
        }

        #endregion

        #region Validation Methods

        /// <summary>
        /// Add rules: the number must be unused across the whole cache, not just the user's view; a
        /// section cannot be its own Father; and RadehId must match a branch radeh.
        /// </summary>
        private void CheckSectionCanBeAdded(Section section)
        {
            if (FindCachedSectionByNumber(section.Sec_No) != null)
                throw ExceptionHelper.CreateDalnoroException(OperationResultStatus.BusinessRuleValidationFailed, OperationResultArgument.WrongSectionNumber(section.Sec_No));

            if (section.Father.HasValue)
            {
                if (section.Father.Value == section.Sec_No)
                    throw ExceptionHelper.CreateDalnoroException(OperationResultStatus.BusinessRuleValidationFailed, OperationResultArgument.WrongSectionNumber(section.Sec_No));
            }

            using (var radehComponent = new RadehComponent(Database, LogUnitOfWork))
            {
                if (CollectionHelper.IsCollectionNullOrEmpty(radehComponent.GetBranchRadehQuery(row => row.Id == section.RadehId, null)))
                    throw ExceptionHelper.CreateDalnoroException(OperationResultStatus.BusinessRuleValidationFailed, OperationResultArgument.WrongSectionNumber(section.Sec_No));
            }
        }

        /// <summary>
        /// Update rules: the section must exist in the cache, and a Father, if set, can be neither
        /// the section itself nor any of its descendants. For example, if 5 has descendant 9,
        /// setting Father = 9 is rejected.
        /// </summary>
        private void CheckSectionCanBeUpdated(Section section)
        {
            if (FindCachedSectionByNumber(section.Sec_No) == null)
                throw ExceptionHelper.CreateDalnoroException(OperationResultStatus.BusinessRuleValidationFailed, OperationResultArgument.WrongSectionNumber(section.Sec_No));

            if (!section.Father.HasValue)
                return;

            var descendants = GetSectionWithDescendants(section.Sec_No);
            if (section.Father.Value == section.Sec_No || descendants.Any(child => child.Sec_No == section.Father))
                throw ExceptionHelper.CreateDalnoroException(OperationResultStatus.BusinessRuleValidationFailed, OperationResultArgument.WrongSectionNumber(section.Sec_No));
        }

        /// <summary>
        /// Applies the caller's changes for the editable-field update. Date fields on the source
        /// are rewritten first, then values are copied onto the target by reflection, skipping the
        /// listed properties.
        /// </summary>
        private static void CopyEditableFields(Section target, Section source)
        {
            var exceptionFields = new List<string>
            {
                "WF_SetManager",
                "WF_SetConferment",
                "WF_SubstituteEmp_No",
                "WF_LimitOverTime",
                "WF_ParallelApproveEmp_No",
                "WF_ParallelApproveStartDate",
                "RadehId",
                "BranchCode"
            };
            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException(source, exceptionFields);
            DalnoroReflectionHelper.OverWriteValuesWithExceptionList(source, target, exceptionFields);
        }

        /// <summary>
        /// The inverse of CopyEditableFields: only the listed properties are date-adjusted and
        /// copied, so one method never overwrites the other's exclusive fields, except
        /// ManagerEmp_No, which both copy.
        /// </summary>
        private static void CopyWorkflowFields(Section target, Section source)
        {
            var includedFields = new List<string>
            {
                "ManagerEmp_No",
                "WF_SetManager",
                "WF_SetConferment",
                "WF_SubstituteEmp_No",
                "WF_LimitOverTime",
                "WF_ParallelApproveEmp_No",
                "WF_ParallelApproveStartDate",
                "RadehId"
            };
            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithIncluded(source, includedFields);
            DalnoroReflectionHelper.OverWriteValuesWithIncludedList(source, target, includedFields);
        }

        /// <summary>
        /// Resets the workflow state of a new section and picks its radeh. WF_LimitOverTime is in
        /// the exclusion list but keeps its incoming value, and WF_ParallelApproveRequest is set to
        /// 0.
        /// </summary>
        private void PrepareNewSection(Section section)
        {
            var exceptionFields = new List<string>
            {
                "WF_SetManager",
                "WF_SetConferment",
                "WF_SubstituteEmp_No",
                "WF_LimitOverTime",
                "WF_ParallelApproveEmp_No",
                "WF_ParallelApproveStartDate"
            };

            section.WF_SetManager = null;
            section.WF_SetConferment = null;
            section.WF_SubstituteEmp_No = null;
            section.WF_ParallelApproveRequest = 0;
            section.WF_ParallelApproveEmp_No = null;
            section.WF_ParallelApproveStartDate = null;

            using (var radehComponent = new RadehComponent(Database, LogUnitOfWork))
            {
                // Picks the branch radeh with the highest RadehNumber. When the branch has none,
                // the caller's RadehId is kept and CheckSectionCanBeAdded decides whether it is
                // valid.
                var lastRadeh = radehComponent.GetRadehQuery(row => row.BranchCode == section.BranchCode, null)
                    .OrderByDescending(row => row.RadehNumber)
                    .FirstOrDefault();
                if (lastRadeh != null)
                {
                    section.RadehId = lastRadeh.Id;
                }
            }

            // Runs after the resets above, with the workflow fields excluded from date rewriting.
            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException(section, exceptionFields);
        }

        /// <summary>
        /// Reloads only this section's cache entry; used after an add, where no employees can
        /// belong to the new section yet.
        /// </summary>
        private static void ReloadSectionCache(Section section)
        {
            CacheManager.Instance.ReloadSection(section.Sec_No);
        }

        /// <summary>
        /// Reloads the section entry, then assigns the section's BranchCode to each employee that
        /// ToCacheList returns for this section number.
        /// </summary>
        private void RefreshSectionCache(Section section)
        {
            CacheManager.Instance.ReloadSection(section.Sec_No);
            using (var employeeComponent = new EmployeeComponent(Database, LogUnitOfWork))
            {
                employeeComponent.ToCacheList(row => row.Sec_No == section.Sec_No)
                    .ForEach(employee => employee.BranchCode = section.BranchCode);
            }
        }

        /// <summary>
        /// Returns no restriction when the user's section count equals the total cached count, and
        /// an In filter otherwise. For example, 12 of 40 sections gives Sec_No In (those 12), while
        /// 40 of 40 gives an empty criteria. Only the counts are compared.
        /// </summary>
        private Criteria<Section> GetCurrentUserSectionCriteria()
        {
            var sectionNumbers = GetCurrentUserSectionNumbers();
            var userSectionCount = sectionNumbers.Count;

            if (userSectionCount != FindCachedSectionsWhere(row => true).Count)
            {
                return new Criteria<Section>().And(row => row.Sec_No, OperatorEnum.In, sectionNumbers);
            }

            return new Criteria<Section>();
        }

        #endregion

        /// <summary>
        /// Passes the builder on without clearing its state, unlike the number and count searches
        /// below.
        /// </summary>
        public List<Section> PublicSearchForCurrentUserSection(ServicePredicateBuilder<Section> predicate)
        {

            return QueryCurrentUserSections(predicate).ToList();
        }


        public List<int> PublicSearchForCurrentUserSectionNumber(ServicePredicateBuilder<Section> predicate)
        {

            // A null builder skips the clearing, but QueryCurrentUserSections then throws
            // ArgumentIsNull.
            if (predicate != null)
            {
                predicate.ClearPredicateState();
            }

            return QueryCurrentUserSections(predicate).Select(row => row.Sec_No).ToList();
        }

        public int PublicSearchForCurrentUserSectionCount(ServicePredicateBuilder<Section> predicate)
        {

            // There is no null check here, so a null builder fails when ClearPredicateState is
            // called, before the query starts.
            predicate.ClearPredicateState();

            return QueryCurrentUserSections(predicate).Count();
        }

        /// <summary>
        /// Gets employee numbers from the employee view filtered by predicateEmployee, then passes
        /// them with the section predicate to GetSectionEmployeeCount. No current-user restriction
        /// is added at this level.
        /// </summary>
        public List<SectionEmployeeCount> SectionEmployeeCount(ServicePredicateBuilder<Section> predicateSection, ServicePredicateBuilder<ViewEmployee> predicateEmployee)
        {
            using (var employeeComponent = new EmployeeComponent(Database, LogUnitOfWork))
            {
                var emp1 = employeeComponent.GetViewEmployees(predicateEmployee);

                var empNos = emp1.Select(i => i.Emp_No).ToList();

                var sec1 = Database.SectionBusinessObject.GetSectionEmployeeCount(predicateSection, empNos);
                return sec1;
            }
        }
        /// <summary>
        /// This method and the two below pass their arguments straight to SectionBusinessObject,
        /// with no validation or scoping here.
        /// </summary>
        public DtoMobileSection GetManagerOfSection(int empNo, int secNo)
        {
            return Database.SectionBusinessObject.GetManagerOfSection(empNo, secNo);
        }

        public DtoMobileSection GetManagerOfParentSection(int empNo, int secNo)
        {
            return Database.SectionBusinessObject.GetManagerOfParentSection(empNo, secNo);
        }

        public int SetSectionSubstitute(int sectionManagerEmpNo, int? sectionSubstituteEmpNo)
        {
            return Database.SectionBusinessObject.SetSectionSubstitute(sectionManagerEmpNo, sectionSubstituteEmpNo);
        }

        /// <summary>
        /// Returns the sections for a role only when that role, looked up for
        /// SpecialEmployeeNo.SuperAdmin, belongs to the current user's UserNo; otherwise it returns
        /// an empty list rather than throwing.
        /// </summary>
        public List<Section> GetSectionsForEmployeeRole(int empRoleId)
        {
            using (var accountComponent = new AccountComponent(Database, LogUnitOfWork))
            {
                var currentUser = accountComponent.GetUserCache();
                var currentEmpRole =
                      new WorkflowEmployeeRoleComponent(Database, LogUnitOfWork)
                     .ToDtoWorkflowEmployeeRole(
                            new WorkflowEmployeeRoleFilter
                            {
                                EmpRoleIDs = new List<int> { empRoleId },
                                EmpNos = new List<int> { SpecialEmployeeNo.SuperAdmin }
                            })
                                .FirstOrDefault();
                if (currentEmpRole == null || currentEmpRole.EmployeeRoleUserNo != currentUser.UserNo)
                    return new List<Section>();


                return Database.SectionBusinessObject.GetSectionsEqualTo(empRoleId);
            }
        }

        internal List<SectionShift> GetSectionShifts(List<int> sectionNumbers)
        {
            return Database.SectionBusinessObject.GetSectionShift(sectionNumbers);
        }

        /// <summary>
        /// Reads section log rows from LogUnitOfWork, not Database, with no current-user
        /// restriction.
        /// </summary>
        public List<LogSection> GetSectionLogs(ServicePredicateBuilder<LogSection> predicate)
        {
            return LogUnitOfWork.LogSectionBusinessObject.BeginQuery(predicate).ToList();
        }

        /// <summary>
        /// Safe to call more than once; only the first call reaches base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            disposed = true;
            base.Dispose(disposing);
        }
    }
}
