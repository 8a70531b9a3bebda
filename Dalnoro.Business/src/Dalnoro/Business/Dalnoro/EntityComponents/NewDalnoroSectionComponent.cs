/*
 * Creates, edits, merges and searches sections, and keeps the in-memory section cache in step with
 * the repository. The insert and edit paths first validate and normalise the incoming entity. They
 * then read the branch's time zone from the cached branch config and write the section row, a
 * change log and, when needed, a section log inside one transaction scope. Cache refresh runs only
 * after that scope completes; if it fails, a cache refresh is attempted and the error is rethrown
 * as a validation exception, while the committed rows stay. Searches for the current user narrow
 * the requested section numbers to the user's own sections by intersection before querying.
 * Section-cache queries combine expressions with LinqKit, so the branch access limit is added to
 * any caller predicate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;
using LinqKit;
using MD.PersianDateTime;
using ServiceShared;
using Dalnoro.Data.Repositories;
using Dalnoro.Data.Shared;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroSectionComponent : NewBaseComponent
    {
        /// <summary>
        /// Every sibling component created below receives these same factories and this
        /// SharedParameter, so they all work in the same call context and user scope.
        /// </summary>
        public NewDalnoroSectionComponent(IDalnoroRepositoryFactory dalnoroRepositoryFactory, ISharedRepositoryFactory sharedRepositoryFactory, SharedParameters currentCallSharedParameter) : base(dalnoroRepositoryFactory, sharedRepositoryFactory, currentCallSharedParameter)
        {
        }

        /// <summary>
        /// Returns the same instance that was passed in, after it has been normalised and stored.
        /// The order of steps matters: defaults are applied before any check runs, so the checks
        /// see the defaulted values.
        /// </summary>
        public NewDalnoroSection AddSectionForDalnoro(NewDalnoroSection entity)
        {
            if (entity == null)
                throw new InputParameterValidationException(OperationResultStatus.CollectionPropertyIsNull);

            // Runs first because it may replace RadehId with the branch's default radeh. The radeh
            // existence check in the business rules therefore tests that default, and tests the
            // caller's value only when the branch has no radeh.
            SetImportantFieldValuesForInsertNewDalnoroSection(entity);
            CheckSyntacticRulesForNewDalnoroSection(entity);
            CheckBusinessInputForInsertNewDalnoroSection(entity);

            var newParamFileComponent = new NewParamFileComponent(DalnoroRepoFactory, SharedRepoFactory, SharedParameter);
            // The branch lookup comes after the business checks, so a duplicate section number is
            // reported before an invalid branch code.
            BranchConfigCache branchConfigCache = newParamFileComponent.FindCachedBranchConfigs(row => row.BranchCode == entity.BranchCode).FirstOrDefault();
            if (branchConfigCache == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.BranchCodeIsNotValid);
            }

            // The current server time is expressed as a Persian date in the branch's own time
            // zone. It becomes the timestamp of the section log below.
            PersianDateTime serverDateTimePersian = DalnoroDateAndTimeMethods.GetPersianDateTime(branchConfigCache.TimeZone, DateTime.Now);

            // The section row, the change log and the section log commit together. If anything
            // throws before Complete, disposing the scope without completing it rolls the ambient
            // transaction back.
            using (TransactionScope transactionScope = TransactionHelper.CreateTransactionScope())
            {
                DalnoroRepositoryFactory.SectionRepository.Add(entity);

                DalnoroRepositoryFactory.LogRepository.InsertNewLog(entity, ChangeTypesForLog.Insert, SharedParameter);

                NewSharedSectionComponent sectionComponent = new NewSharedSectionComponent(SharedRepoFactory, SharedParameter);
                int sectionNumber = entity.Sec_No;
                // A new section has no previous manager, so the section log records a move from
                // null to entity.ManagerEmp_No.
                long? oldManagerNumber = null;
                sectionComponent.InsertNewSectionLog(sectionNumber, oldManagerNumber,
                    entity.ManagerEmp_No, serverDateTimePersian, SharedParameter.Username,
                    entity.WF_Date, entity.WF_Time, entity.RadehId);

                transactionScope.Complete();
            }

            // Runs after the commit, so a failure here does not undo the insert. The catch
            // attempts a cache refresh and wraps the cause's message together with the section
            // number.
            try
            {
                ReevaluateSectionAccess(entity.Sec_No);
            }
            catch (Exception ex)
            {
                SectionCacheManager.Instance.TryRefreshSectionCache();
                throw new InputParameterValidationException(OperationResultStatus.CreateSectionInCarException, string.Format(CarAttendanceConstantValues.SectionExceptionMessageFormat, "Section", ExceptionHandling.GetCustomMessage(ex), entity.Sec_No));
            }

            return entity;
        }

        /// <summary>
        /// Stores and returns oldEntity, not the incoming object. The stored section is found
        /// through the current-user search, so a section outside the user's sections gives
        /// EntityNotFound even if it exists.
        /// </summary>
        public NewDalnoroSection UpdateSectionForDalnoro(NewDalnoroSection entity)
        {
            if (entity == null)
                throw new InputParameterValidationException(OperationResultStatus.CollectionPropertyIsNull);

            CheckSyntacticRulesForEditNewDalnoroSection(entity);
            NewDalnoroSection oldEntity = SearchInCurrentUserSection(new List<int>() { entity.Sec_No }).FirstOrDefault();
            if (oldEntity == null)
                throw new InputParameterValidationException(OperationResultStatus.EntityNotFound, string.Format(CarAttendanceConstantValues.SectionNumberMessageFormat, entity.Sec_No));
            // Both manager numbers must be captured here, before
            // SetImportantFieldValuesForEditNewDalnoroSection copies the incoming values onto
            // oldEntity. After that copy the two would compare equal, and the manager-change log
            // would never be written.
            long? newManagerNumber = entity.ManagerEmp_No;
            long? oldManagerNumber = oldEntity.ManagerEmp_No;

            // The syntactic rules are applied to the stored entity, not to the incoming one.
            CheckSyntacticRulesForNewDalnoroSection(oldEntity);
            CheckBusinessInputForEditNewDalnoroSection(entity);
            // Copies the incoming values onto oldEntity, except the workflow fields, RadehId and
            // BranchCode. Those keep their stored values.
            SetImportantFieldValuesForEditNewDalnoroSection(oldEntity, entity);

            var newParamFileComponent = new NewParamFileComponent(DalnoroRepoFactory, SharedRepoFactory, SharedParameter);
            // The branch lookup uses the incoming entity's BranchCode. The time zone for the log
            // is taken from that branch.
            BranchConfigCache branchConfigCache = newParamFileComponent.FindCachedBranchConfigs(row => row.BranchCode == entity.BranchCode).FirstOrDefault();
            if (branchConfigCache == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.BranchCodeIsNotValid);
            }

            PersianDateTime serverDateTimePersian = DalnoroDateAndTimeMethods.GetPersianDateTime(branchConfigCache.TimeZone, DateTime.Now);

            using (TransactionScope transactionScope = TransactionHelper.CreateTransactionScope())
            {
                DalnoroRepositoryFactory.SectionRepository.Update(oldEntity);

                DalnoroRepositoryFactory.LogRepository.InsertNewLog(oldEntity, ChangeTypesForLog.Update, SharedParameter);

                // Nullable comparison: old null and new 1001 logs a change, old 1001 and new 1001
                // logs nothing, and old 1001 and new null logs a change.
                if (newManagerNumber != oldManagerNumber)
                {
                    NewSharedSectionComponent sectionComponent = new NewSharedSectionComponent(SharedRepoFactory, SharedParameter);
                    sectionComponent.InsertNewSectionLog(entity.Sec_No, oldManagerNumber,
                        newManagerNumber, serverDateTimePersian, SharedParameter.Username,
                        entity.WF_Date, entity.WF_Time, entity.RadehId);
                }

                transactionScope.Complete();
            }

            try
            {
                // After the commit, refreshes the cached section and pushes the section's branch
                // code onto the cached employees of that section.
                UpdateSectionEmployeesBranchCode(oldEntity);
            }
            catch (Exception ex)
            {
                SectionCacheManager.Instance.TryRefreshSectionCache();
                throw new InputParameterValidationException(OperationResultStatus.EditSectionInCarException, string.Format(CarAttendanceConstantValues.SectionExceptionMessageFormat, "Section", ExceptionHandling.GetCustomMessage(ex), entity.Sec_No));
            }

            return oldEntity;
        }

        /// <summary>
        /// Changes only the manager, the workflow fields and RadehId. It writes no section log and
        /// does no branch time-zone lookup, unlike UpdateSectionForDalnoro. The section must be
        /// visible through the current-user search.
        /// </summary>
        public NewDalnoroSection UpdateSectionForWorkFlow(NewDalnoroSection entity)
        {
            if (entity == null)
                throw new InputParameterValidationException(OperationResultStatus.CollectionPropertyIsNull);

            NewDalnoroSection oldEntity = SearchInCurrentUserSection(new List<int>() { entity.Sec_No }).FirstOrDefault();
            if (oldEntity == null)
                throw new InputParameterValidationException(OperationResultStatus.EntityNotFound, string.Format(CarAttendanceConstantValues.SectionNumberMessageFormat, entity.Sec_No));
            var radehComponent = new NewRadehComponent(SharedRepoFactory, SharedParameter);
            // A radeh that does not exist is reported as EntityNotFound, with the section number
            // in the message.
            NewRadeh newRadeh = radehComponent.GetRadehsByIds(new List<int>() { entity.RadehId }).FirstOrDefault();
            if (newRadeh == null)
                throw new InputParameterValidationException(OperationResultStatus.EntityNotFound, string.Format(CarAttendanceConstantValues.SectionNumberMessageFormat, entity.Sec_No));

            // Compares against the stored branch code. BranchCode is not in the copied list, so
            // the section can never move branch through this path.
            if (oldEntity.BranchCode != newRadeh.BranchCode)
            {
                throw new InputParameterValidationException(OperationResultStatus.RadehDoesntBelongToThisBranchCode, string.Format(CarAttendanceConstantValues.SectionNumberMessageFormat, entity.Sec_No));
            }

            UpdateBusinessInputSectionForWorkFlow(oldEntity, entity);

            using (TransactionScope transactionScope = TransactionHelper.CreateTransactionScope())
            {
                DalnoroRepositoryFactory.SectionRepository.Update(oldEntity);

                DalnoroRepositoryFactory.LogRepository.InsertNewLog(oldEntity, ChangeTypesForLog.Update, SharedParameter);

                transactionScope.Complete();
            }

            try
            {
                UpdateSectionEmployeesBranchCode(oldEntity);
            }
            catch (Exception ex)
            {
                // If RefreshSectionCache itself throws, that exception propagates from the catch
                // block in place of the wrapped one.
                SectionCacheManager.Instance.RefreshSectionCache();
                throw new InputParameterValidationException(OperationResultStatus.EditSectionInCarException, string.Format(CarAttendanceConstantValues.SectionExceptionMessageFormat, "Section", ExceptionHandling.GetCustomMessage(ex), entity.Sec_No));
            }

            return oldEntity;
        }

        /// <summary>
        /// بخش کارمند در تاریخ مورد نظر - تاریخ در مقدار استاندارد باشد
        /// </summary>
        /// <param name="employeeNumber">کارمند مورد جست و جو</param>
        /// <param name="datePersian">تاریخ به فرمت شمسی</param>
        /// <returns></returns>
        public NewDalnoroSection SearchInEmployeeSectionHistory(long employeeNumber, PersianDateTime datePersian)
        {
            // Returns the section of the first employee-log row for that date. If there are no log
            // rows, SearchSectionsByNumbers returns an empty list and the result is null. This
            // lookup is not narrowed to the current user's sections.
            var dalnoroEmployeeComponent = new NewDalnoroEmployeeComponent(DalnoroRepoFactory, SharedRepoFactory, SharedParameter);

            List<long> employeeNumberAsList = new List<long>();
            employeeNumberAsList.Add(employeeNumber);
            List<EmployeeCache> employeeCaches = dalnoroEmployeeComponent.GetEmployeeCacheListByEmpNoList(employeeNumberAsList);

            List<long> employeeNumberAsArray = new List<long>();
            employeeNumberAsArray.Add(employeeNumber);
            List<NewDalnoroLogEmployee> newDalnoroLogEmployees = dalnoroEmployeeComponent.GetLogEmployeesByDate(employeeNumberAsArray, datePersian);

            // When several log rows match, all their section numbers are sent, and the first
            // section the repository returns is chosen.
            List<int> sectionNumber = newDalnoroLogEmployees.Select(row => row.Sec_No).ToList();
            return SearchSectionsByNumbers(sectionNumber).FirstOrDefault();
        }

        #region تجمیع بخش‌ها
        /// <summary>
        /// ادغام بخش 
        /// با توجه به شماره بخش های ورودی و خروجی
        /// </summary>
        /// <param name="sourceSectionNumber">شماره بخش مبدأ</param>
        /// <param name="destinationSectionNumber">شماره بخش مقصد</param>
        public void MergeSection(int sourceSectionNumber, int destinationSectionNumber)
        {
            // Both sections must be visible in the branch-limited cache. The source is checked
            // first, so when both numbers are wrong only the source error is reported. The merge
            // itself is done by the shared component.
            if (QueryBranchSectionCache(row => row.Sec_No == sourceSectionNumber).FirstOrDefault() == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.SourceSectionNumberIsWrong, string.Format(CarAttendanceConstantValues.SectionNumberMessageFormat, sourceSectionNumber));
            }
            if (QueryBranchSectionCache(row => row.Sec_No == destinationSectionNumber).FirstOrDefault() == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.DestinationSectionNumberIsWrong, string.Format(CarAttendanceConstantValues.SectionNumberMessageFormat, destinationSectionNumber));
            }
            new NewSharedSectionComponent(SharedRepoFactory, SharedParameter).MergeSection(sourceSectionNumber, destinationSectionNumber);
        }
        #endregion

        #region گزارش تعداد افراد هر بخش به صورت تجمیعی
        public List<SectionEmployeeCount> SectionEmployeeCount(PagingData<SectionFilter, SectionSortEnumeration> searchInfoSection, PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfoEmployee)
        {
            return new List<SectionEmployeeCount>() { };
        }
        #endregion

        #region جستجوی بخش
        /// <summary>
        /// جستجوی محدود با توجه به دسترس حوزه خدماتی کاربر
        /// </summary>
        /// <param name="searchInfo">اطلاعات جست و جو و مرتب سازی</param>
        /// <returns></returns>
        public List<NewDalnoroSection> SearchInCurrentUserSection(PagingData<SectionFilter, SectionSortEnumeration> searchInfo)
        {
            // The caller's searchInfo is modified in place: its filter's SectionNumbers is
            // replaced by the narrowed list.
            var pagingData = PreparePagingDataForSearchForCurrentUserSection(searchInfo);
            // Nothing is left once narrowed to the user's scope: an empty SectionNumbers filter
            // would otherwise mean every section.
            if (pagingData.Filter.SectionNumbers.IsCollectionNullOrEmpty()) return new List<NewDalnoroSection>();

            return SearchSections(pagingData);
        }

        /// <summary>
        /// جستجوی محدود با توجه به دسترس حوزه خدماتی کاربر
        /// </summary>
        /// <param name="sectionNumbers">شماره بخش های برگشتی</param>
        /// <returns></returns>
        public List<NewDalnoroSection> SearchInCurrentUserSection(List<int> sectionNumbers)
        {
            // Example: a request for [5, 9] by a user whose sections are [9, 12] is narrowed to
            // [9], so only section 9 is returned.
            if (sectionNumbers.IsCollectionNullOrEmpty()) return new List<NewDalnoroSection>();

            PagingData<SectionFilter, SectionSortEnumeration> pagingData = new PagingData<SectionFilter, SectionSortEnumeration>();
            var sectionFilter = new SectionFilter();
            sectionFilter.SectionNumbers = sectionNumbers;
            pagingData.AddFilter(sectionFilter);

            return SearchInCurrentUserSection(pagingData);
        }

        /// <summary>
        /// جستجوی محدود با توجه به دسترس حوزه خدماتی کاربر
        /// </summary>
        /// <param name="searchInfo">اطلاعات جست و جو و مرتب سازی</param>
        /// <returns></returns>
        public int SearchInCurrentUserSectionCount(PagingData<SectionFilter, SectionSortEnumeration> searchInfo)
        {
            // Clearing PageInfo makes the count cover every match instead of one page. This also
            // changes the caller's object.
            if (searchInfo != null) searchInfo.PageInfo = null;

            var pagingData = PreparePagingDataForSearchForCurrentUserSection(searchInfo);
            // A request that leaves no section after narrowing counts as 0, without querying the
            // repository.
            if (pagingData.Filter.SectionNumbers.IsCollectionNullOrEmpty()) return 0;

            return DalnoroRepositoryFactory.SectionRepository.Count(pagingData);
        }

        /// <summary>
        /// جستجوی بخش ها
        /// </summary>
        /// <param name="searchInfo">اطلاعات جست و جو و مرتب سازی</param>
        /// <returns>لیست شماره بخش های یافت شده</returns>
        public List<int> SearchInCurrentUserSectionNumber(PagingData<SectionFilter, SectionSortEnumeration> searchInfo)
        {
            // Keeps the order and duplicates of the summary rows, projecting each row to its
            // Sec_No.
            var result = SearchInCurrentUserSectionSummary(searchInfo);
            return result.Select(s => s.Sec_No).ToList();
        }

        /// <summary>
        /// جستجوی بخش ها
        /// </summary>
        /// <param name="searchInfo">اطلاعات جست و جو و مرتب سازی</param>
        /// <returns></returns>
        public List<NewSectionSummary> SearchInCurrentUserSectionSummary(PagingData<SectionFilter, SectionSortEnumeration> searchInfo)
        {
            // searchInfo is passed on unchanged. The intersection with the user's section numbers
            // used by SearchInCurrentUserSection is not applied in this method.
            return new NewSharedSectionComponent(SharedRepoFactory, SharedParameter).GetSectionListWithParentByPagingData(searchInfo);
        }

        /// <summary>
        /// جستجوی بخش ها
        /// </summary>
        /// <param name="sectionNumbers">شماره بخش های برگشتی</param>
        /// <returns></returns>
        public List<NewSectionSummary> SearchInCurrentUserSectionSummary(List<int> sectionNumbers)
        {
            // Returns early, so the shared component is never called with an empty number list.
            if (sectionNumbers.IsCollectionNullOrEmpty()) return new List<NewSectionSummary>();

            PagingData<SectionFilter, SectionSortEnumeration> pagingData = new PagingData<SectionFilter, SectionSortEnumeration>();
            var sectionFilter = new SectionFilter();
            sectionFilter.SectionNumbers = sectionNumbers;
            pagingData.AddFilter(sectionFilter);

            return SearchInCurrentUserSectionSummary(pagingData);
        }

        /// <summary>
        /// جستجوی بخش ها
        /// </summary>
        /// <param name="searchInfo">اطلاعات جست و جو و مرتب سازی</param>
        /// <returns></returns>
        public List<NewSectionManagerAndParent> SearchInCurrentUserSectionManagerAndParent(PagingData<SectionFilter, SectionSortEnumeration> searchInfo)
        {
            return new NewSharedSectionComponent(SharedRepoFactory, SharedParameter).GetSectionManagerAndParent(searchInfo);
        }

        /// <summary>
        /// جستجوی بخش ها
        /// </summary>
        /// <param name="sectionNumbers">شماره بخش های برگشتی</param>
        /// <returns></returns>
        public List<NewSectionManagerAndParent> SearchInCurrentUserSectionManagerAndParent(List<int> sectionNumbers)
        {
            // Same empty-list rule as the summary overload: no call is made and an empty list is
            // returned.
            if (sectionNumbers.IsCollectionNullOrEmpty()) return new List<NewSectionManagerAndParent>();

            PagingData<SectionFilter, SectionSortEnumeration> pagingData = new PagingData<SectionFilter, SectionSortEnumeration>();
            var sectionFilter = new SectionFilter();
            sectionFilter.SectionNumbers = sectionNumbers;
            pagingData.AddFilter(sectionFilter);

            return SearchInCurrentUserSectionManagerAndParent(pagingData);
        }
        #endregion

        #region بخش های زیرمجموعه یک بخش
        /// <summary>
        /// بخش های زیرمجموعه یک بخش
        /// </summary>
        /// <param name="sectionNumber">شماره بخش پدر</param>
        /// <returns></returns>
        internal List<SectionCache> GetChildSectionCaches(int sectionNumber)
        {
            // Collects all descendants recursively. All direct children come first, then each
            // child's descendants in turn. Example: if 1 has children 2 and 3, and 2 has child 4,
            // the result for 1 is [2, 3, 4]. Parent links must not form a cycle, or the recursion
            // never ends.
            var result = new List<SectionCache>();

            // Queries the whole cache, not the branch-limited view, so descendants outside the
            // caller's access limit are included.
            List<SectionCache> childSections = QuerySectionCache(row => row.TFather == sectionNumber).ToList();
            if (childSections.Any())
            {
                result.AddRange(childSections);
                foreach (var childSection in childSections)
                {
                    result.AddRange(GetChildSectionCaches(childSection.Sec_No));
                }
            }

            return result;
        }
        #endregion

        internal List<SectionCache> QuerySectionCache(Expression<Func<SectionCache, bool>> expression)
        {
            // Converting to a list gives callers a snapshot, so later cache refreshes do not
            // change a list they already hold.
            return SectionCacheManager.Instance.Where(expression).ToList();
        }

        internal List<SectionCache> QueryBranchSectionCache(Expression<Func<SectionCache, bool>> expression)
        {
            Guid? currentCallerGuid = SharedParameter.UserSerial;
            // A caller identifier is required even though it is not used in the expression.
            // Without UserSerial, every branch-limited query fails with UnKnownCallerGuid.
            if (!currentCallerGuid.HasValue) throw new InputParameterValidationException(OperationResultStatus.UnKnownCallerGuid);
            // q => true is a neutral seed for LinqKit's And. The result is the caller's predicate
            // combined with the access-limit predicate.
            Expression<Func<SectionCache, bool>> resultExpression = q => true;
            resultExpression = resultExpression.And(expression).And(GetWcfCallHeaderDataLimitAccessExpression());

            return QuerySectionCache(resultExpression);
        }

        internal List<NewDalnoroSection> SearchSectionsByNumbers(List<int> sectionNumbers)
        {
            // Not narrowed to the current user. Returns early, so the repository is never asked
            // with an empty number list.
            if (sectionNumbers.IsCollectionNullOrEmpty()) return new List<NewDalnoroSection>();

            PagingData<SectionFilter, SectionSortEnumeration> pagingData = new PagingData<SectionFilter, SectionSortEnumeration>();
            var sectionFilter = new SectionFilter();
            sectionFilter.SectionNumbers = sectionNumbers;
            pagingData.AddFilter(sectionFilter);

            return SearchSections(pagingData);
        }

        internal List<NewDalnoroSection> SearchSections(PagingData<SectionFilter, SectionSortEnumeration> searchInfo)
        {
            return DalnoroRepositoryFactory.SectionRepository.GetMany(searchInfo);
        }

        private void CheckBusinessInputForInsertNewDalnoroSection(NewDalnoroSection entity)
        {
            // The duplicate check uses the branch-limited cache, so a number already used outside
            // the caller's access limit is not detected here.
            if (QueryBranchSectionCache(row => row.Sec_No == entity.Sec_No).FirstOrDefault() != null)
            {
                throw new InputParameterValidationException(OperationResultStatus.SectionNumberIsDuplicate, string.Format(CarAttendanceConstantValues.SectionNumberMessageFormat, entity.Sec_No));
            }

            // On insert, only a self-parent is rejected. A section that does not exist yet has no
            // children that could create a loop.
            if (entity.TFather.HasValue)
            {
                if (entity.TFather.Value == entity.Sec_No)
                {
                    throw new InputParameterValidationException(OperationResultStatus.FatherSectionIsNotValid, string.Format(CarAttendanceConstantValues.SectionNumberMessageFormat, entity.Sec_No));
                }
            }

            var radehComponent = new NewRadehComponent(SharedRepoFactory, SharedParameter);
            // Runs after defaulting, so this checks the RadehId chosen in
            // SetImportantFieldValuesForInsertNewDalnoroSection.
            if (radehComponent.GetRadehsByIds(new List<int>() { entity.RadehId }).FirstOrDefault() == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.EntityNotFound, string.Format(CarAttendanceConstantValues.SectionNumberMessageFormat, entity.Sec_No));
            }
        }

        private void CheckBusinessInputForEditNewDalnoroSection(NewDalnoroSection entity)
        {
            // The section must exist in the branch-limited cache.
            if (QueryBranchSectionCache(row => row.Sec_No == entity.Sec_No).FirstOrDefault() == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.EntityNotFound, string.Format(CarAttendanceConstantValues.SectionNumberMessageFormat, entity.Sec_No));
            }

            if (entity.TFather.HasValue)
            {
                // Example: editing section 1 with TFather 4, where 4 descends from 1, throws
                // FatherSectionIsNotValid, because 1 would become its own ancestor.
                List<SectionCache> childSections = GetChildSectionCaches(entity.Sec_No);
                if (entity.TFather.Value == entity.Sec_No || childSections.Any(row => row.Sec_No == entity.TFather.Value))
                {
                    throw new InputParameterValidationException(OperationResultStatus.FatherSectionIsNotValid, string.Format(CarAttendanceConstantValues.SectionNumberMessageFormat, entity.Sec_No));
                }
            }
        }

        private static void SetImportantFieldValuesForEditNewDalnoroSection(NewDalnoroSection oldEntity, NewDalnoroSection entity)
        {
            // Names of properties that an ordinary edit never takes from the incoming entity. Both
            // helpers below receive this list, so these properties are skipped by the date step
            // and by the copy alike.
            List<string> exceptionList = new List<string>()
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
            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException(entity, exceptionList);
            DalnoroReflectionHelper.OverWriteValuesWithExceptionList(entity, oldEntity, exceptionList);
        }

        private static void UpdateBusinessInputSectionForWorkFlow(NewDalnoroSection oldEntity, NewDalnoroSection entity)
        {
            // The reverse of the edit list: only these properties are copied from the incoming
            // entity, and every other property of oldEntity keeps its stored value.
            List<string> includedList = new List<string>()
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
            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithIncluded(entity, includedList);
            DalnoroReflectionHelper.OverWriteValuesWithIncludedList(entity, oldEntity, includedList);
        }

        private void SetImportantFieldValuesForInsertNewDalnoroSection(NewDalnoroSection entity)
        {
            List<string> exceptionList = new List<string>()
            {
                "WF_SetManager",
                "WF_SetConferment",
                "WF_SubstituteEmp_No",
                "WF_LimitOverTime",
                "WF_ParallelApproveEmp_No",
                "WF_ParallelApproveStartDate"
            };

            // A new section always starts with its workflow settings cleared and WF_LimitOverTime
            // set to 0, whatever the caller sent.
            entity.WF_SetManager = null;
            entity.WF_SetConferment = null;
            entity.WF_SubstituteEmp_No = null;
            entity.WF_LimitOverTime = 0;
            entity.WF_ParallelApproveEmp_No = null;
            entity.WF_ParallelApproveStartDate = null;

            var radehComponent = new NewRadehComponent(SharedRepoFactory, SharedParameter);
            PagingData<RadehFilter, RadehSortEnumeration> radehPagingData = new PagingData<RadehFilter, RadehSortEnumeration>();
            RadehFilter radehFilter = new RadehFilter();
            radehFilter.BranchCodes = new List<int>() { entity.BranchCode };
            radehPagingData.AddFilter(radehFilter);
            // Sorting by RadehId in ascending order with a one-row page picks the branch's lowest
            // RadehId. Example: radehs 7, 3 and 12 give 3.
            radehPagingData.SortInfos = new List<SortInfo<RadehSortEnumeration>>()
            {
                new SortInfo<RadehSortEnumeration>() { SortType = SortTypeEnum.Ascending, SortColumn = RadehSortEnumeration.RadehId }
            };
            radehPagingData.PageInfo = new CurrentPageInfo() { PageNo = 1, RowPerPage = 1 };

            NewRadeh defaultRadeh = radehComponent.SearchRadehs(radehPagingData).FirstOrDefault();
            // If the branch has no radeh, the caller's RadehId is kept, and the existence check
            // later decides whether it is accepted.
            if (defaultRadeh != null)
            {
                entity.RadehId = defaultRadeh.RadehId;
            }

            // ToList passes a copy of the list, so the helper cannot change exceptionList.
            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException(entity, exceptionList.ToList());
        }

        private static void CheckSyntacticRulesForEditNewDalnoroSection(NewDalnoroSection entity)
        {
        }

        private static void ReevaluateSectionAccess(int sectionNumber)
        {
            // Refreshes only this section's cache entry after an insert, not the whole cache.
            SectionCacheManager.Instance.RefreshSection(sectionNumber);
        }

        /// <summary>
        /// Changes cached employee objects in place; nothing is written to the database here. The
        /// section entry is refreshed first, then BranchCode is set on every cached employee whose
        /// Sec_No matches.
        /// </summary>
        private void UpdateSectionEmployeesBranchCode(NewDalnoroSection entity)
        {
            SectionCacheManager.Instance.RefreshSection(entity.Sec_No);
            var dalnoroEmployeeComponent = new NewDalnoroEmployeeComponent(DalnoroRepoFactory, SharedRepoFactory, SharedParameter);
            foreach (EmployeeCache employeeCache in dalnoroEmployeeComponent.ListEmployeeCaches(row => row.Sec_No == entity.Sec_No))
            {
                employeeCache.BranchCode = entity.BranchCode;
            }
        }

        /// <summary>
        /// When searchInfo is given, its filter is replaced with the narrowed filter and the same
        /// object is returned. For null, a new paging object is returned that covers all of the
        /// user's sections.
        /// </summary>
        private PagingData<SectionFilter, SectionSortEnumeration> PreparePagingDataForSearchForCurrentUserSection(PagingData<SectionFilter, SectionSortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                searchInfo.AddFilter(PrepareSectionFilterForCurrentUserSection(searchInfo.Filter));
                return searchInfo;
            }

            PagingData<SectionFilter, SectionSortEnumeration> pagingData = new PagingData<SectionFilter, SectionSortEnumeration>();
            pagingData.AddFilter(PrepareSectionFilterForCurrentUserSection(null));
            return pagingData;
        }

        private SectionFilter PrepareSectionFilterForCurrentUserSection(SectionFilter sectionFilter)
        {
            SectionFilter filter = sectionFilter ?? new SectionFilter();
            List<int> userSectionNumbers = GetCurrentUserSectionNumbers();
            // An empty request means all of the user's sections; otherwise the request is
            // intersected with them. Example: [3, 5, 8] with user sections [5, 8, 10] gives [5,
            // 8]. Intersect also drops duplicates and keeps the order of the requested list.
            filter.SectionNumbers = filter.SectionNumbers.IsCollectionNullOrEmpty()
                ? userSectionNumbers
                : filter.SectionNumbers.Intersect(userSectionNumbers).ToList();
            return filter;
        }

        public void UpdateSectionShifts(int sectionNumber, List<short> shiftNumbers)
        {
            List<int> sectionNumbers = new List<int>() { sectionNumber };
            // Only a section whose cache entry is in use can have its shifts changed.
            if (!GetSectionCachesByNumbers(sectionNumbers).First().IsInUsing)
            {
                throw new InputParameterValidationException(OperationResultStatus.SectionIsNotInUse);
            }

            // A null or empty shift list skips the update and leaves the stored shifts as they
            // are, so this method cannot remove every shift from a section.
            if (shiftNumbers.IsCollectionNotNullOrEmpty())
            {
                List<ShiftCache> shiftCaches = new NewDalnoroShiftComponent(DalnoroRepoFactory, SharedRepoFactory, SharedParameter).GetShiftCacheListByShiftNoList(shiftNumbers);
                DalnoroRepositoryFactory.SectionShiftRepository.UpdateShifts(sectionNumber, shiftNumbers);
            }
        }

        internal List<NewSectionShift> GetSectionShifts(int sectionNumber)
        {
            // Reads straight from the repository, not from any cache.
            return DalnoroRepositoryFactory.SectionShiftRepository.GetBySectionNumber(sectionNumber);
        }
    }
}
