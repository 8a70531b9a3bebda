/*
 * Saves and searches the monthly parameter records kept per branch, with year-level records and a
 * branch configuration written alongside them by the save path. SaveParamFile first checks that
 * the branch exists, then adds or updates the monthly and yearly records depending on whether they
 * are already stored, adds the branch configuration and clears the hardware cache. Each monthly
 * add or update writes the record and its change-log entry inside one transaction scope. The
 * search methods encode year and month as a single yyyymm integer filter, and the nearest-replace
 * variant fills months that have no stored record from the record the repository returns for that
 * month.
 */
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Data.Repositories;
using Dalnoro.Data.Shared;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using ServiceShared;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewParamFileComponent : NewBaseComponent
    {
        /// <summary>
        /// Passes both repository factories and the per-call shared parameters to the base, which
        /// exposes them as DalnoroRepoFactory, SharedRepoFactory and SharedParameter for every
        /// method below.
        /// </summary>
        public NewParamFileComponent(IDalnoroRepositoryFactory dalnoroRepositoryFactory, ISharedRepositoryFactory sharedRepositoryFactory, SharedParameters currentCallSharedParameter)
            : base(dalnoroRepositoryFactory, sharedRepositoryFactory, currentCallSharedParameter)
        {

        }

        /// <summary>
        /// Only entityMonthly and entityYearly are null-checked; branchConfig goes straight to the
        /// add call.
        /// </summary>
        public void SaveParamFile(NewParamFileMonthly entityMonthly, NewParamFileYearly entityYearly, NewDalnoroBranchConfig branchConfig)
        {
            if (entityMonthly == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.NullParameter);
            }

            if (entityYearly == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.NullParameter);
            }

            var lstBranchCode = new List<int>();
            lstBranchCode.Add(entityMonthly.BranchCode);

            // lstChecking is the same list object as lstBranchCode, not a copy, so both names hold
            // just the monthly record's branch code.
            var lstChecking = lstBranchCode;

            var newBranchComponenet = new NewBranchComponent(SharedRepoFactory, SharedParameter);

            // This repository update runs before the branch check below, so it has already
            // executed when that check throws.
            new BranchRepository(DalnoroRepoFactory, SharedRepoFactory, SharedParameter).Update_SetParam_File_RegisterDate();

            var lstValid = newBranchComponenet.Get(lstChecking).Select(a => a.BranchCode).ToList();

            // Compares the requested codes with those the branch lookup returned and passes the
            // given status for codes that were not found.
            SharedBusinessMethod.CheckValidityOfCurrentListWithValidList(lstChecking, lstValid, OperationResultStatus.BranchCodeListContainsCodesWhichBranchesOfThemAreNotExist);

            // The range starts and ends at the same year and month, so at most the single matching
            // monthly record is expected.
            var paramFileExistingMonthly = GetExistingMonthlyParamFile(lstChecking, entityMonthly.Year, entityMonthly.Month, entityMonthly.Year, entityMonthly.Month).FirstOrDefault();

            // The yearly lookup uses the monthly entity's branch code and year, not fields of
            // entityYearly.
            var paramFileExistingYearly = GetCurrentUserParamFileYearly(lstChecking, entityMonthly.Year, entityMonthly.Year).FirstOrDefault();

            if (paramFileExistingMonthly == null)
            {
                AddParamFileMonthlyWithDalnoroRelatedInformation(entityMonthly);
            }
            else
            {
                UpdateParamFileMonthlyWithDalnoroRelatedInformation(entityMonthly);
            }

            if (paramFileExistingYearly == null)
            {
                AddParamFileYearlyWithDalnoroRelatedInformation(entityYearly);
            }
            else
            {
                UpdateParamFileYearlyWithDalnoroRelatedInformation(entityYearly);
            }

            // The branch configuration is always sent to an add call, with no existence check as
            // for the two records above.
            AddNewDalnoroBranchConfigWithDalnoroRelatedInformation(branchConfig);

            // Runs only after every write above has succeeded; an exception earlier leaves the
            // cache as it was.
            NewSharedParamFileComponent.ResetHardwareCache();
        }

        public NewParamFileMonthly AddParamFileMonthlyWithDalnoroRelatedInformation(NewParamFileMonthly entity)
        {
            if (entity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.NullParameter);
            }

            // Filling happens before validation so that ValidateMonthlyParamFile2 sees the
            // completed entity.
            FillMonthlyParamFile(entity);
            ValidateMonthlyParamFile2(entity);
            // Repeats the existence check because this method is public and can be called without
            // going through SaveParamFile.
            ThrowIfMonthlyParamFileExists(entity);

            // Required joins an ambient transaction if one exists; if Complete is not reached, the
            // record and its Insert log entry are rolled back together.
            using (TransactionScope transaction = new TransactionScope(TransactionScopeOption.Required))
            {
                new ParamFileMonthlyRepository(DalnoroRepoFactory).Add(entity);
                new ParamFileMonthlyLogRepository(DalnoroRepoFactory).AddChangeLog(entity.BranchCode, entity.Year, entity.Month,
                    SharedParameter,
                    ChangeTypesForLog.Insert);
                transaction.Complete();
            }

            return entity;
        }

        public NewParamFileMonthly UpdateParamFileMonthlyWithDalnoroRelatedInformation(NewParamFileMonthly entity)
        {
            if (entity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.NullParameter);
            }

            // The first validation runs on the raw input; the second, after the copy, runs on the
            // merged record that is actually saved.
            ValidateMonthlyParamFile(entity);
            var currentComponent = this;
            var lstCodes = new List<int> { entity.BranchCode };

            var existedEntity =
                currentComponent.GetExistingMonthlyParamFile(lstCodes, entity.Year, entity.Month, entity.Year, entity.Month).FirstOrDefault();

            if (existedEntity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.ParamFileMonthlyForSelectedTimeRangeAppliedForSelectedBranchesDidNotExist);
            }

            // Copies the incoming fields onto the loaded record, which the repository update below
            // receives and the method returns.
            CopyMonthlyParamFileFields(existedEntity, entity);
            ValidateMonthlyParamFile2(existedEntity);
            ThrowIfMonthlyParamFileMissing(existedEntity);

            using (TransactionScope transaction = new TransactionScope(TransactionScopeOption.Required))
            {
                new ParamFileMonthlyRepository(DalnoroRepoFactory).Update(existedEntity);
                // Logging with the incoming keys matches the stored record, because the lookup
                // above found it by exactly that branch, year and month.
                new ParamFileMonthlyLogRepository(DalnoroRepoFactory).AddChangeLog(entity.BranchCode, entity.Year, entity.Month,
                    SharedParameter,
                    ChangeTypesForLog.Update);
                transaction.Complete();
            }

            return existedEntity;
        }

        public List<NewParamFileMonthly> SearchInCurrentUserParamFileMonthlyWithNearestReplace(List<int> branchCodes, int yearFrom, int monthFrom, int yearTo, int monthTo)
        {
            var result = new List<NewParamFileMonthly>();
            if (branchCodes.IsCollectionNullOrEmpty())
            {
                return result;
            }

            var newBranchComponenet = new NewBranchComponent(SharedRepoFactory, SharedParameter);
            // Delegates to GetParamFileMonthlyWithNearestReplace with the caller's branch codes.
            var branchList = newBranchComponenet.GetAllBranchListInCache(branchCodes);

            return GetParamFileMonthlyWithNearestReplace(branchCodes, yearFrom, monthFrom, yearTo, monthTo);
        }

        public List<NewParamFileMonthly> SearchInCurrentUserParamFileMonthly(PagingData<ParamFileMonthlyFilter, ParamFileMonthlySortEnumeration> searchInfo)
        {
            var repository = new ParamFileMonthlyRepository(DalnoroRepoFactory);

            // Unlike SearchInParamFileMonthly, the paging data is passed through
            // CompletePagingData before the repository search.
            var newSearchInfo = CompletePagingData(searchInfo);

            return repository.Search(newSearchInfo);
        }

        public List<NewParamFileMonthly> SearchInCurrentUserParamFileMonthly(List<int> branchCodes, int yearFrom, int monthFrom, int yearTo, int monthTo)
        {
            if (branchCodes.IsCollectionNullOrEmpty())
            {
                return new List<NewParamFileMonthly>();
            }

            var pagingData = new PagingData<ParamFileMonthlyFilter, ParamFileMonthlySortEnumeration>();

            var filter = new ParamFileMonthlyFilter();
            filter.BranchCodes = branchCodes;
            // Encodes year and month as yyyymm, e.g. year 2023 and month 4 give 202304, so a range
            // compares as plain integers.
            filter.ValueFrom = yearFrom * 100 + monthFrom;
            filter.ValueTo = yearTo * 100 + monthTo;
            pagingData.Filter = filter;

            return SearchInCurrentUserParamFileMonthly(pagingData);
        }

        public List<NewParamFileMonthly> SearchInParamFileMonthly(List<int> branchCodes, int yearFrom, int monthFrom, int yearTo, int monthTo)
        {
            if (branchCodes.IsCollectionNullOrEmpty())
            {
                return new List<NewParamFileMonthly>();
            }

            var pagingData = new PagingData<ParamFileMonthlyFilter, ParamFileMonthlySortEnumeration>();

            var filter = new ParamFileMonthlyFilter();
            filter.BranchCodes = branchCodes;
            filter.ValueFrom = yearFrom * 100 + monthFrom;
            filter.ValueTo = yearTo * 100 + monthTo;
            pagingData.Filter = filter;

            // Goes to the overload that skips CompletePagingData.
            return SearchInParamFileMonthly(pagingData);
        }

        public List<NewParamFileMonthly> SearchInParamFileMonthlyWithNearestReplace(List<int> branchCodes, int yearFrom, int monthFrom, int yearTo, int monthTo)
        {
            var result = new List<NewParamFileMonthly>();
            if (branchCodes.IsCollectionNullOrEmpty())
            {
                return result;
            }

            var valueFrom = yearFrom * 100 + monthFrom;
            var valueTo = yearTo * 100 + monthTo;

            var pagingData = new PagingData<ParamFileMonthlyFilter, ParamFileMonthlySortEnumeration>();

            var filter = new ParamFileMonthlyFilter();
            filter.BranchCodes = branchCodes;
            filter.ValueFrom = valueFrom;
            filter.ValueTo = valueTo;
            pagingData.Filter = filter;

            // One range query loads every stored record; the loops below fetch from the repository
            // only for months missing from it.
            var existedParamFiles = SearchInParamFileMonthly(pagingData);

            // Results are ordered by branch in input order, then by month, one entry per branch
            // per month step; a duplicated branch code yields duplicated entries.
            foreach (var branchCode in branchCodes)
            {
                // If valueFrom is greater than valueTo the loop body never runs and the branch
                // adds nothing.
                for (var valueDate = valueFrom; valueDate <= valueTo; valueDate = GetNextYearMonthValue(valueDate))
                {
                    // Decodes the yyyymm value, e.g. 202304 gives year 2023 and month 4.
                    var yearInt = valueDate / 100;
                    var monthInt = valueDate % 100;

                    var existedParamFile = existedParamFiles.FirstOrDefault(a => a.BranchCode == branchCode && a.Year == yearInt && a.Month == monthInt);

                    if (existedParamFile != null)
                    {
                        result.Add(existedParamFile);
                    }
                    else
                    {
                        // The repository may return a record for a different year and month than
                        // requested; the branch below handles that case.
                        var earliersParamFile = new ParamFileMonthlyRepository(DalnoroRepoFactory).GetParamFileMonthly(branchCode, yearInt, monthInt);

                        if (earliersParamFile == null)
                        {
                            // A month with no record at all from this call aborts the whole search
                            // rather than being skipped.
                            throw new InputParameterValidationException(OperationResultStatus.InternalErrorWhenCreatingDefaultParamFileMonthly);
                        }

                        if (earliersParamFile.Year != yearInt || earliersParamFile.Month != monthInt)
                        {
                            // Copies the returned record into a new object so that changing year,
                            // month and UniqueCode does not alter the record the repository
                            // returned.
                            var newParamFileMonthly = DalnoroReflectionHelper.OverWriteAllValues<NewParamFileMonthly, NewParamFileMonthly>(earliersParamFile);
                            newParamFileMonthly.Year = yearInt;
                            newParamFileMonthly.Month = monthInt;
                            // UniqueCode -1 marks the copy as a filled-in month rather than a
                            // stored record.
                            newParamFileMonthly.UniqueCode = -1;
                            result.Add(newParamFileMonthly);
                        }
                        else
                        {
                            result.Add(earliersParamFile);
                        }
                    }
                }
            }
            return result;
        }

        public List<NewParamFileMonthly> SearchInParamFileMonthly(PagingData<ParamFileMonthlyFilter, ParamFileMonthlySortEnumeration> searchInfo)
        {
            var repository = new ParamFileMonthlyRepository(DalnoroRepoFactory);

            // The search info goes to the repository unchanged, without the CompletePagingData
            // step used by the current-user search.
            return repository.Search(searchInfo);
        }
    }
}
