/*
 * Saves and queries pay structure records for a branch. SavePayStructures checks that the branch
 * is one of the current user's branches and stamps each incoming record with that branch and pay
 * format. It then checks the records' periods and, in one transaction, deletes every stored record
 * for the same branch and format, logging each delete, before inserting and logging the new ones.
 * The query methods wrap PayStructureBusinessObject over the shared Database. QueryPayStructures
 * and QueryPayStructuresByPredicate refuse calls with no selected branch and add a branch filter,
 * while the other two pass conditions through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel;
using System.Transactions;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.Common.Predicate;
using LinqKit;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Common;
using ServiceShared.ServiceLayerShared;


namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    /// <summary>
    /// حقوق و دستمزد
    /// </summary>
    public partial class PayrollComponent : BaseComponent
    {
      /// <summary>
      /// Replaces the whole set for one branch and pay format rather than merging. A null list is
      /// treated as empty, so passing null or an empty list still deletes every existing record for
      /// that branch and format.
      /// </summary>
      internal List<global::Dalnoro.Data.PayStructure> SavePayStructures(int branchCode, global::Dalnoro.SharedConcepts.DalnoroDefinitions.PayFormatEnumeration payFormat, System.Collections.Generic.List<global::Dalnoro.Data.PayStructure> payStructures)
        {
                if (payStructures == null)
                {
                    payStructures = new List<PayStructure>();
                }
                List<PayStructure> existing;
                using (BranchComponent c = new BranchComponent(this.Database, this.SharedParameter))
                {
                    // If QueryCurrentUserBranches finds no branch with this code, the call throws
                    // Unsuccessful before any record is touched.
                    if (c.QueryCurrentUserBranches(row => branchCode == row.BranchCode, new List<string>()).FirstOrDefault() == null)
                    {
                        throw new InputParameterValidationException(OperationResultStatus.Unsuccessful);
                    }
                }
                //--------------------تنظیم تعرفه درمانی------------------------------
                foreach (var item in payStructures)
                {
                    // Overwrites whatever format and branch the caller sent, so the inserted rows
                    // fall in the same branch and format set that the delete step selects on the
                    // next save.
                    item.PayFormat = (short)payFormat;
                    item.BranchCode = branchCode;
                    if (payFormat == PayFormatEnumeration.درمانی)
                    {
                        // For the درمانی format any description sent by the caller is discarded.
                        item.Description = string.Empty;
                    }
                }
                //-------------------بررسی بازه زمانی تاریخ حکم عدم همپوشانی------------------
                CheckPeriodPayStructure(payStructures);
                //-------------------دریافت احکام قبلی همین شعبه و نوع پرداخت------------------
                existing = GetPayStructuresByPredicate(row => row.BranchCode == branchCode && row.PayFormat == (short)payFormat).ToList();
                //-------------------ذخیره حکم کارگزینی------------------
                using (var tr = new TransactionScope(this.TransactionScopeOption))
                {
                    // Both business objects share this.Database, so their pending deletes, inserts
                    // and log rows are written by the same SaveChanges calls.
                    var q = new PayStructureBusinessObject(this.Database);
                    var log = new LogChangeDataBusinessObject(this.Database, this.SharedParameter);
                    #region ذخیره اطلاعات لاگ
                    if (existing != null)
                    {
                        foreach (var item in existing)
                        {
                            //---------------------حذف حکم قبلی-------------------
                            q.Delete(item);
                            //---------------------ذخریه اطلاعات لاگ حکم حقوقی-------------
                            log.AddNewLog(item, global::Dalnoro.SharedConcepts.DalnoroDefinitions.ChangeTypesForLog.Delete);
                        }
                    }
                    // Flushes the deletes on their own before the new rows are added, so removal
                    // and insertion reach the database as two separate saves inside the one
                    // transaction.
                    this.Database.SaveChanges();
                    if (payStructures != null)
                    {
                        foreach (var item in payStructures)
                        {
                            //---------------------ذخیره اطلاعات اصلی حکم-------------------
                            q.AddNew(item);
                            //---------------------ذخریه اطلاعات لاگ حکم حقوقی-------------
                            log.AddNewLog(item, global::Dalnoro.SharedConcepts.DalnoroDefinitions.ChangeTypesForLog.Insert);
                        }
                    }
                    this.Database.SaveChanges();
                    // Any exception before this line disposes the scope without completing it, so
                    // the deletes and inserts are not committed on their own; with a joining
                    // TransactionScopeOption an outer scope decides the final commit.
                    tr.Complete();
                    #endregion
                }
                // Returns the caller's list, or the new empty list for null input, with branch,
                // format and description already changed in place.
                return payStructures;
        }
        /// <summary>
        /// Applies only the builder's own criteria and adds no branch or user restriction.
        /// </summary>
        internal global::System.Linq.IQueryable<global::Dalnoro.Data.PayStructure> GetPayStructures(global::Dalnoro.Common.Predicate.ServicePredicateBuilder<global::Dalnoro.Data.PayStructure> builder)
        {
                var q = new PayStructureBusinessObject(this.Database);
                return q.GetByCondition(builder);
        }
        internal IQueryable<PayStructure> QueryPayStructures(ServicePredicateBuilder<PayStructure> builder)
        {
            if (builder == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.ArgumentNull);
            }
            Guid? branchid = this.SharedParameter.BranchId;
            if (!branchid.HasValue)
            {
                throw new InputParameterValidationException(OperationResultStatus.NobranchselectedbyuserEror);
            }
            // Changes the Criteria of the builder the caller passed in, so reusing that builder
            // keeps the added branch condition.
            builder.Criteria = builder.Criteria.And(BuildBranchCriteria());
            var q = new PayStructureBusinessObject(this.Database);
            return q.GetByCondition(builder);
        }
        internal global::System.Linq.IQueryable<global::Dalnoro.Data.PayStructure> GetPayStructuresByPredicate(global::System.Linq.Expressions.Expression<System.Func<global::Dalnoro.Data.PayStructure, bool>> predicate)
        {
                // Used by SavePayStructures to load the records it replaces, with an empty include
                // list.
                var q = new PayStructureBusinessObject(this.Database);
                return q.GetByCondition(predicate, new List<string>());
        }
        internal global::System.Linq.IQueryable<global::Dalnoro.Data.PayStructure> QueryPayStructuresByPredicate(global::System.Linq.Expressions.Expression<System.Func<global::Dalnoro.Data.PayStructure, bool>> predicate)
        {
                if (predicate == null)
                {
                    throw new InputParameterValidationException(OperationResultStatus.ObjectIsNull);
                }
                Guid? branchid = this.SharedParameter.BranchId;
                if (!branchid.HasValue)
                {
                    throw new InputParameterValidationException(OperationResultStatus.YouHaveNotAnyBranch);
                }
                // A `true` seed gives And an expression to extend, so the result is caller
                // predicate AND branch predicate.
                Expression<Func<PayStructure, bool>> all = q => true;
                predicate = all.And(predicate).And(BuildBranchPredicate());
                var pay = new PayStructureBusinessObject(this.Database);
                // Expand inlines the combined expressions so the query provider receives one
                // expression tree it can translate.
                return pay.GetByCondition(predicate.Expand(), new List<string>());
        }
    }
}
