/*
 * Builds LINQ predicates over yearly parameter-file rows, in entity and cache forms, that limit
 * them to the current user's branch when the system runs in multi-branch mode, and loads the
 * latest yearly parameter file of the head-office branch. Both filter builders start from an
 * always-true expression and use LinqKit's PredicateBuilder to AND on a branch-code condition only
 * for users outside the head office. Each method creates its own account and branch components and
 * disposes them in finally blocks.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using K = Dalnoro.SharedConcepts.DalnoroDefinitions;
using KData = Dalnoro.Data;
using KShared = Dalnoro.Business.Shared;
using KBussShared = Dalnoro.Business.Shared;
using KCache = Dalnoro.Business.Shared.Cache;
using Dalnoro.Data;
using Dalnoro.Business.Shared.Cache;
using System.Runtime.CompilerServices;
using LinqKit;
using MD.PersianDateTime;
using ComonDefinition = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class ParamFileComponent : BaseComponent
    {
        #region All
        /// <summary>
        /// In single-branch mode the result stays q =&gt; true, so composing it into a
        /// ParamFileYearly query filters nothing.
        /// </summary>
        private Expression<Func<ParamFileYearly, bool>> BuildParamFileYearlyFilter()
        {
            Expression<Func<ParamFileYearly, bool>> ent = q => true;

            //Frame Custom Filter Start Branch
            if (Framework.Kernel.MultiBranchControl.IsMultiBranch == true)
            {
                // The account component is created first and disposed last, so the branch
                // component's finally block runs before it.
                AccountComponent acc = new AccountComponent(this.UserName, this.UserUniqueSessionID);
                try
                {
                    BranchComponent coBr = new BranchComponent(this.UserName, this.UserUniqueSessionID);
                    try
                    {
                        var _userCache = acc.GetUserCache();
                        // A user whose cached branch code has no cached branch is treated as a
                        // security violation and throws, rather than getting an unfiltered
                        // predicate.
                        var lv = coBr.FindCachedBranchByCode(_userCache.BranchCode);
                        if (lv == null)
                            throw K.OperationResultException.Get(K.OperationResultStatus.SecurityViolation, K.CommonError.BranchUserLevelNotExists + " Branch Code: " + _userCache.BranchCode);
                        // The filter is skipped only when both hold. For example, a
                        // HeadOffice-level user whose branch lacks IsHeadOffice is still limited
                        // to their own branch code.
                        if (_userCache.Level != K.BranchLevel.HeadOffice || !lv.IsHeadOffice)
                        {
                            // The lambda captures _userCache, so the comparison uses that user's
                            // BranchCode.
                            ent = PredicateBuilder.And(ent, row => row.BranchCode == _userCache.BranchCode);
                        }
                    }
                    finally
                    {
                        if (coBr != null)
                            coBr.Dispose();
                    }
                }
                finally
                {
                    if (acc != null)
                        acc.Dispose();
                }
            }
            //Frame Custom Filter End Branch
            return ent;
        }
        
        
        /// <summary>
        /// This mirrors BuildParamFileYearlyFilter for ParamFileYearlyCache rows. Changing one
        /// without the other makes cached and database lookups disagree on which branches are
        /// visible.
        /// </summary>
        private Expression<Func<ParamFileYearlyCache, bool>> BuildParamFileYearlyCacheFilter()
        {
            Expression<Func<ParamFileYearlyCache, bool>> ent = q => true;

            //Frame Custom Filter Start Branch
            if (Framework.Kernel.MultiBranchControl.IsMultiBranch == true)
            {
                AccountComponent acc = new AccountComponent(this.UserName,this.UserUniqueSessionID);
                try
                {
                    BranchComponent coBr = new BranchComponent(this.UserName,this.UserUniqueSessionID);
                    try
                    {
                        var _userCache = acc.GetUserCache();
                        var lv = coBr.FindCachedBranchByCode(_userCache.BranchCode);
                        if (lv == null)
                            throw K.OperationResultException.Get(K.OperationResultStatus.SecurityViolation, K.CommonError.BranchUserLevelNotExists+" Branch Code: "+_userCache.BranchCode);
                        if (_userCache.Level != K.BranchLevel.HeadOffice || !lv.IsHeadOffice)
                        {
                            ent = PredicateBuilder.And(ent, row => row.BranchCode == _userCache.BranchCode);
                        }
                    }
                    finally
                    {
                        if (coBr != null)
                            coBr.Dispose();
                    }
                }
                finally
                {
                    if (acc != null)
                        acc.Dispose();
                }
            }
            //Frame Custom Filter End Branch
            
            return ent;
        }
        #endregion
        
        private ParamFileYearly GetLatestParamFileYearly()
        {
            BranchComponent coBr = new BranchComponent(this.UserName,this.UserUniqueSessionID);
            try
            {
                // Only the first cached branch flagged IsHeadOffice is used. If none is flagged,
                // the method throws SecurityViolation.
                var _branch = coBr.SearchCachedBranches(row => row.IsHeadOffice).FirstOrDefault();
                if (_branch == null)
                    throw K.OperationResultException.Get(K.OperationResultStatus.SecurityViolation);
                // Sorting by Year descending makes First return the newest year for the head
                // office. First throws if that branch has no yearly row.
                var _paramFile = this.ContextGet().ParamFileYearlySet.OrderByDescending(row => row.Year).First(row => row.BranchCode == _branch.BranchCode);
                var _now = PersianDateTime.Now;
                // CurrentDate on the returned entity is set to today's Persian date in the integer
                // form returned by ToShortDateInt.
                _paramFile.CurrentDate = _now.ToShortDateInt();
                return _paramFile;
            }
            finally
            {
                if (coBr != null)
                    coBr.Dispose();
            }
        }
    }
}
