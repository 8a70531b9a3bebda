/*
 * Builds branch-scoped filters over monthly parameter-file rows and fetches the newest head-office
 * row. Both filter builders start unrestricted and, only when TamperProof is enabled, narrow to
 * the signed-in user's branch from the cached user and branch; one returns a LINQ expression, the
 * other a Criteria object.
 */
using Dalnoro.Business.Shared;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using MD.PersianDateTime;
using System;
using System.Data.Entity;
using System.Linq;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class ParamFileComponent : BaseComponent
    {

        private System.Linq.Expressions.Expression<System.Func<global::Dalnoro.Data.ParamFileMonthly, bool>> BuildBranchFilter()
        {
            // Starting from true leaves every row visible when no branch test is added.
            System.Linq.Expressions.Expression<System.Func<global::Dalnoro.Data.ParamFileMonthly, bool>> predicateUserBranch = q => true;
            if (TamperProof.IsEnabled)
            {
                using (AccountComponent accountComponent = new AccountComponent(Database, this.OperationKey))
                using (BranchComponent branchDM = new BranchComponent(Database, this.OperationKey))
                {
                    var userGuid = accountComponent.GetUserCache();

                    // A user whose branch code is missing from the branch cache gets an exception
                    // rather than an unfiltered result.
                    var branch = branchDM.FindCachedBranchByCode(userGuid.BranchCode) ?? throw new Exception(string.Format("Branch with id {0} not found", userGuid.BranchCode));

                    // Only a Level1_HeadOffice user on a branch flagged IsHeadOffice skips the
                    // restriction; a Level1_HeadOffice user on a branch with IsHeadOffice false
                    // still sees only its own branch code.
                    if (((EnumBranchType)userGuid.BranchType != EnumBranchType.Level1_HeadOffice) || !branch.IsHeadOffice)
                    {
                        predicateUserBranch = LinqKit.PredicateBuilder.And(predicateUserBranch, row => row.BranchCode == userGuid.BranchCode);
                    }
                }
            }
            return predicateUserBranch;
        }

        private Criteria<global::Dalnoro.Data.ParamFileMonthly> BuildBranchCriteria2()
        {
            Criteria<global::Dalnoro.Data.ParamFileMonthly> predicateUserBranch = Criteria<global::Dalnoro.Data.ParamFileMonthly>.Create();
            if (TamperProof.IsEnabled)
            {
                using (AccountComponent accountComponent = new AccountComponent(Database, this.OperationKey))
                using (BranchComponent branchDM = new BranchComponent(Database, this.OperationKey))
                {
                    var userGuid = accountComponent.GetUserCache();

                    var branch = branchDM.FindCachedBranchByCode(userGuid.BranchCode) ?? throw new Exception(string.Format("Branch with id {0} not found", userGuid.BranchCode));

                    if (((EnumBranchType)userGuid.BranchType != EnumBranchType.Level1_HeadOffice) || !branch.IsHeadOffice)
                    {
                        // Same rule as the expression version, as an equality on BranchCode.
                        predicateUserBranch = predicateUserBranch.And(Predicate: g => g.BranchCode, Operator: OperatorEnum.Equal, Value: userGuid.BranchCode);
                    }
                }
            }
            return predicateUserBranch;
        }

        private global::Dalnoro.Data.ParamFileMonthly GetLatestParamFile()
        {
            using (var BranchDM = new EntityComponents.BranchComponent(Database, this.OperationKey))
            {
                // The first cached branch with IsHeadOffice set counts as the head office; if none
                // is found, the exception message is the RecordNotFound status name.
                BranchCache branch = BranchDM.
                    SearchCachedBranches(g => g.IsHeadOffice).FirstOrDefault();
                if (branch == null)
                    throw new Exception(CommonOperationResultStatus.RecordNotFound.ToString());

                // Descending Year then Month makes First return the latest period; First throws if
                // that branch has no rows.
                global::Dalnoro.Data.ParamFileMonthly result = this.Set.OrderByDescending(row => row.Year).ThenByDescending(row => row.Month).First(row => row.BranchCode == branch.BranchCode);
                // These fields are overwritten with the current Persian-calendar time, not kept
                // from storage.
                result.CreateBy = DateTime.Now.ToPersian();
                result.ModifyBy = DateTime.Now.ToPersian();
                return result;
            }
        }

    }
}
