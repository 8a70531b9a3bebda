/*
 * Handles monthly and yearly parameter-file records, scoped to the current user's branch. For
 * monthly records, FillMonthlyParamFile takes a fixed set of fields from the stored record for the
 * user's branch, year and month, and CopyMonthlyParamFileFields overwrites everything else from a
 * source while skipping those same fields and Id. ApplyBranchScopeFilter limits local users'
 * filters to their own branch, and CompletePagingData applies it to existing or new paging data.
 * Adding or updating a yearly record validates the data and saves it with a change log inside a
 * transaction. After that commit, a follow-up step runs on branches or users.
 */
using System;
using System.Linq;
using System.Transactions;
using System.Collections.Generic;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Business.Shared.Cache;
using System.Linq.Expressions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewParamFileComponent : NewBaseComponent
    {
        private void FillMonthlyParamFile(NewParamFileMonthly target)
        {
            UserCache user = new NewSharedAccountComponent(UserConnectionInfo, CurrentLoginInfo).GetUser();
            var branchList = new List<int>();
            branchList.AddIfNotExists(user.BranchCode);
            // Only the current user's branch is matched, so a monthly record from another branch
            // is never used as the source, and a missing row throws instead of leaving the target
            // fields at their defaults.
            NewParamFileMonthly entityMonthNo = GetFilteredIQueryable(t => branchList.Contains(t.BranchCode) && t.YearNo == target.YearNo && t.MonthNo == target.MonthNo).FirstOrDefault();
            if (entityMonthNo == null)
            {
                throw CreateDalnoroOperationResultStatusException(OperationResultStatus.DalnoroErrorOperation);
            }
            // These eleven assignments use the same field names that CopyMonthlyParamFileFields
            // excludes, so a field added to one place must be added to the other as well.
            target.Pw_Path = entityMonthNo.Pw_Path;
            target.Afternon_S = entityMonthNo.Afternon_S;
            target.ComputerName = entityMonthNo.ComputerName;
            target.ComputerConnectToDevice = entityMonthNo.ComputerConnectToDevice;
            target.Branch_MP = entityMonthNo.Branch_MP;
            target.DayProc = entityMonthNo.DayProc;
            target.MonthProc = entityMonthNo.MonthProc;
            target.InProc = entityMonthNo.InProc;
            target.OutProc = entityMonthNo.OutProc;
            target.EzJobranWithNegaMor = entityMonthNo.EzJobranWithNegaMor;
            target.OverTimeActive = entityMonthNo.OverTimeActive;

            // This runs after the copies and passes no exception list, unlike the call in
            // CopyMonthlyParamFileFields.
            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException(target, null);
        }

        private static void ValidateMonthlyParamFile(NewParamFileMonthly target)
        {
        }

        private static void CopyMonthlyParamFileFields(NewParamFileMonthly source, NewParamFileMonthly target)
        {
            // The names are handed to both helpers below as strings, so renaming a property
            // without updating this list changes which fields are skipped.
            var exceptionList = new List<string>();
            exceptionList.Add("Pw_Path");
            exceptionList.Add("Afternon_S");
            exceptionList.Add("ComputerName");
            exceptionList.Add("ComputerConnectToDevice");
            exceptionList.Add("Branch_MP");
            exceptionList.Add("Id");
            exceptionList.Add("DayProc");
            exceptionList.Add("MonthProc");
            exceptionList.Add("InProc");
            exceptionList.Add("OutProc");
            exceptionList.Add("EzJobranWithNegaMor");
            exceptionList.Add("OverTimeActive");

            // The date fields on the target are written before the overwrite from the source,
            // using the same exclusions.
            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException(target, exceptionList);

            // The target comes first and the source second, which is the reverse of this method's
            // own parameter order.
            DalnoroReflectionHelper.OverWriteValuesWithExceptionList(target, source, exceptionList);
        }

        private PagingData<ParamFileMonthlyFilter, ParamFileMonthlySortEnumeration> CompletePagingData(PagingData<ParamFileMonthlyFilter, ParamFileMonthlySortEnumeration> paging)
        {
            // A caller's paging object is filled in place and returned, and a null one is replaced
            // by a fresh instance, so the result is never null.
            if (paging != null)
            {
                paging.LoadData(ApplyBranchScopeFilter(paging.Filter));
                return paging;
            }
            var temp = new PagingData<ParamFileMonthlyFilter, ParamFileMonthlySortEnumeration>();
            temp.LoadData(ApplyBranchScopeFilter(null));
            return temp;
        }

        private ParamFileMonthlyFilter ApplyBranchScopeFilter(ParamFileMonthlyFilter filter)
        {
            // A null filter becomes an empty one, so branch scoping still applies when the caller
            // gave no filter.
            ParamFileMonthlyFilter filterData = filter ?? new ParamFileMonthlyFilter();

            // A user who is not local gets the filter back unchanged, with no branch restriction.
            if (UserConnectionInfo.IsLocalUser)
            {
                UserCache user = new NewSharedAccountComponent(UserConnectionInfo, CurrentLoginInfo).GetUser();
                var getBranch = new NewBranchComponent(UserConnectionInfo, CurrentLoginInfo);
                var findBranch = getBranch.ToBranchCacheList(row => row.BranchCode == user.BranchCode).FirstOrDefault();
                if (findBranch == null)
                {
                    throw CreateDalnoroOperationResultStatusException(OperationResultStatus.DalnoroErrorOperation);
                }
                // The filter stays unrestricted only when the user has no limitation and the
                // user's branch is a charge type; for example, a limited user in a charge-type
                // branch is still restricted to their own branch.
                if ((int)user.Limitation == (int)DalnoroBusinessAreaComponentLimitationDefinition.None)
                {
                    if (findBranch.IsChargeType)
                    {
                        return filterData;
                    }
                }

                var branchList = new List<int>();
                branchList.AddIfNotExists(user.BranchCode);
                // This replaces any branch list the caller had already put in the filter.
                filterData.TargetBranchSingle = branchList;
            }
            return filterData;
        }

        public NewParamFileYearly AddParamFileYearly(NewParamFileYearly entity)
        {
            if (entity == null)
            {
                throw CreateDalnoroOperationResultStatusException(OperationResultStatus.DalnoroInvalidTargetData);
            }
            // Dates are parsed before validation, and the duplicate-year check runs before any
            // transaction opens, so a rejected entity writes nothing.
            ParseRamezanDates(entity);
            ValidateBranchCode(entity);
            EnsureYearNotDuplicated(entity);

            #region Transaction Definition
            using (TransactionScope transactionContext = CreateTransactionScope())
            #endregion
            {
                CreateItem(CreateQuery(), entity);
                SubmitWithChangeLog(CreateQuery(), entity.CompanyCode, entity.BranchCode, CurrentLoginInfo, ChangeTypesForLog.Insert);
                CommitTransaction(transactionContext);
            }

            // The insert is already committed when this runs, so the rollback here only reaches an
            // ambient transaction if one is current.
            try
            {
                RemoveCodeRangeFromBranches(entity.CompanyCode, entity.BranchCode);
            }
            catch (Exception ex)
            {
                Transaction.Current?.Rollback();
                throw new DalnoroRootException(OperationResultStatus.DalnoroErrorInProcedure, "NewParamFileYearly", ex.InnerException, entity.CompanyCode, entity.BranchCode);
            }

            return entity;
        }

        public NewParamFileYearly UpdateParamFileYearly(NewParamFileYearly entity)
        {
            if (entity == null)
            {
                throw CreateDalnoroOperationResultStatusException(OperationResultStatus.DalnoroInvalidTargetData);
            }

            EmptyHook(entity);

            var companyList = new List<int>();
            companyList.AddIfNotExists(entity.CompanyCode);
            // Looks up the stored record by company, branch and year, and the change tracking
            // option for reading is shown here.
            NewParamFileYearly target = GetIQueryable(NewParamFileYearly.AutomaticNoTrackingMergeOptionNeedForNavigationProperty).
                Where(t => companyList.Contains(t.CompanyCode) && t.BranchCode == entity.BranchCode && t.Year == entity.Year).FirstOrDefault();

            // No stored record for that company, branch and year means there is nothing to modify.
            if (target == null)
            {
                throw CreateDalnoroOperationResultStatusException(OperationResultStatus.DalnoroNoCapableToDeleteOrModify);
            }

            // The incoming values are merged into the stored record, and validation then runs on
            // that merged result rather than on the raw input.
            CopyParamFileYearlyExceptKeys(target, entity);

            #region Validate Data
            ValidateBranchCode(target);
            EnsureYearExists(target);
            #endregion


            #region Transaction Definition
            using (TransactionScope transactionContext = CreateTransactionScope())
            #endregion
            {
                UpdateItem(CreateQuery(), target);
                SubmitWithChangeLog(CreateQuery(), entity.CompanyCode, entity.BranchCode, CurrentLoginInfo, ChangeTypesForLog.Update);
                CommitTransaction(transactionContext);
            }

            try
            {
                // An update follows up on users, whereas an add follows up on branches, and this
                // step also runs only after the commit.
                RemoveCodeRangeFromUsers(entity.CompanyCode, entity.BranchCode);
            }
            catch (Exception ex)
            {
                Transaction.Current?.Rollback();
                throw new DalnoroRootException(OperationResultStatus.DalnoroErrorInProcedure, "NewParamFileYearly", ex.InnerException, entity.CompanyCode, entity.BranchCode);
            }

            // The merged stored record is returned, not the entity passed in.
            return target;
        }
    }
}
