/*
 * Manages monthly parameter records keyed by branch code, Persian year and Persian month, on top
 * of ParamFileMonthlyBusinessObject. Add and update run their checks first. They then write the
 * row and its change-log entry inside one new transaction scope, so both commit or neither does.
 * Searches either take a raw predicate or narrow it to the current user's branches, through
 * BranchComponent or the branch filter, and LinqKit expressions are expanded before they reach the
 * query. The month-range listing walks each Persian month between two dates and asks the business
 * object to add a record for any month that has none.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.SharedConcepts;
using LinqKit;
using MD.PersianDateTime;
using ServiceShared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    //==============================
    public partial class ParamFileComponent : BaseComponent
    {
        private bool isDisposed;

        public ParamFileComponent(DalnoroEntities database, SharedParameters sharedParameter) : base(database, sharedParameter)
        {
        }
        //==============================================================================
        public ParamFileMonthly AddParamFileMonthlyWithDalnoroRelatedInformation(ParamFileMonthly entity)
        {
            if (entity == null) throw new InputParameterValidationException(DalnoroDefinitions.OperationResultStatus.PARAM_IS_NULL);
            // Fields are populated before validation, so ValidateMonthly and the duplicate check
            // see the filled-in values rather than the values as the caller sent them.
            this.PopulateMonthlyRelatedFields(entity);
            this.ValidateMonthly(entity);
            this.EnsureNoDuplicateMonthly(entity);
            ParamFileMonthly finalEntity;
            // RequiresNew starts a transaction separate from any ambient one. If logging throws,
            // Complete is skipped and the insert is rolled back with it.
            using (TransactionScope transactionScope = new TransactionScope(TransactionScopeOption.RequiresNew))
            {
                finalEntity = new ParamFileMonthlyBusinessObject(this.Database).Add(entity);
                new LogHelper(this.Database, this.SharedParameter).InsertAddChangesToLog(finalEntity, DalnoroDefinitions.ChangeTypesForLog.Insert);
                transactionScope.Complete();
            }
            return finalEntity;
        }

        //==========================================================
        public ParamFileMonthly UpdateParamFileMonthlyWithDalnoroRelatedInformation(ParamFileMonthly entity)
        {
            if (entity == null) throw new InputParameterValidationException(DalnoroDefinitions.OperationResultStatus.PARAM_IS_NULL);
            ParamFileMonthly currentEntity;
            // The existing row is found by its branch, month and year key, not by Id, and without
            // the current-user branch filter. The first match is used.
            currentEntity = this.SearchByPredicateWithIncludes(row => row.BranchCode == entity.BranchCode && row.Month == entity.Month && row.Year == entity.Year).FirstOrDefault();
            if (currentEntity == null) throw new InputParameterValidationException(DalnoroDefinitions.OperationResultStatus.ENTITY_TO_UPDATE_NOT_FOUND);
            // Changes are copied onto the loaded entity, and that loaded entity, not the caller's
            // object, is what gets validated, updated, logged and returned.
            this.CopyMonthlyParameterFields(currentEntity, entity);
            this.ValidateMonthly(currentEntity);
            this.EnsureMonthlyExists(currentEntity);
            ParamFileMonthly finalEntity;
            using (TransactionScope transactionScope = new TransactionScope(TransactionScopeOption.RequiresNew))
            {
                finalEntity = new ParamFileMonthlyBusinessObject(this.Database).Update(currentEntity);
                new LogHelper(this.Database, this.SharedParameter).InsertAddChangesToLog(finalEntity, DalnoroDefinitions.ChangeTypesForLog.Update);
                transactionScope.Complete();
            }
            return finalEntity;
        }

        //=========================================================
        public List<ParamFileMonthly> PublicSearchForCurrentUserParamFileMonthlyNearestReplace(List<int> branchCodes, PersianDateTime startDatePersian, PersianDateTime endDatePersian)
        {
            return this.SearchAccessibleBranchesInPersianRange(branchCodes, startDatePersian, endDatePersian);
        }
        //==========================================================
        public int PublicSearchForCurrentUserParamFileMonthlyCount(ServicePredicateBuilder<ParamFileMonthly> predicate)
        {
            if (predicate == null) throw new InputParameterValidationException(DalnoroDefinitions.OperationResultStatus.PREDICATE_DID_NOT_FOUND);
            return this.BuildParamFileMonthlyQuery(predicate).Count();
        }

        //=========================================================
        public List<ParamFileMonthly> PublicSearchForCurrentUserParamFileMonthly(ServicePredicateBuilder<ParamFileMonthly> predicate)
        {
            return this.BuildParamFileMonthlyQuery(predicate).ToList();
        }
        //===========================================

        internal List<ParamFileMonthly> SearchByBranchCodesForPersianMonth(List<int> branchCodes, int nearestYear, int nearestMonth)
        {
            // Day 1 of the given Persian month is passed as both start and end, so the search
            // covers that single month.
            PersianDateTime month = new PersianDateTime(nearestYear, nearestMonth, 1);
            return this.SearchByBranchCodesForPersianMonth(branchCodes, month, month);
        }

        internal List<ParamFileMonthly> SearchAccessibleBranchesInPersianRange(List<int> branchCodes, PersianDateTime startDatePersian, PersianDateTime endDatePersian)
        {
            BranchComponent branchComponent = new BranchComponent(this.Database, this.SharedParameter);
            // The finally block disposes the branch component whether or not the search throws.
            try
            {
                // Intersect keeps only codes the user may see, drops duplicates and follows the
                // order of the user's own list. For example, user branches 3, 5, 7 and requested
                // 7, 9, 7 give just 7.
                List<int> final = branchComponent.GetCurrentUserBranchCodes().Intersect(branchCodes).ToList();
                return this.SearchByBranchCodesForPersianMonth(final, startDatePersian, endDatePersian);
            }
            finally
            {
                if (branchComponent != null)
                {
                    branchComponent.Dispose();
                }
            }
        }

        //=========
        internal List<ParamFileMonthly> SearchByPredicateWithIncludes(Expression<Func<ParamFileMonthly, bool>> predicate, List<string> includes = null)
        {
            // Expand inlines LinqKit-composed sub-expressions so the query provider receives a
            // plain expression tree, and the result is materialised into a list.
            return new ParamFileMonthlyBusinessObject(this.Database).GetParamFileMonthly(predicate.Expand(), includes).ToList();
        }

        //=========
        internal List<ParamFileMonthly> SearchWithCurrentUserBranchFilter(Expression<Func<ParamFileMonthly, bool>> predicate, List<string> includes = null)
        {
            Guid? userInfoId = this.SharedParameter.UserApplicationInfo.UserId;
            // Without a user id the call fails with PLEASE_LOGIN_AGAIN before any query is built.
            if (!userInfoId.HasValue)
            {
                throw new InputParameterValidationException(DalnoroDefinitions.OperationResultStatus.PLEASE_LOGIN_AGAIN);
            }
            ParameterExpression row = Expression.Parameter(typeof(ParamFileMonthly), "q");
            // A constant-true lambda seeds the AND chain, giving true && predicate && branch
            // filter, so the seed does not change which rows match.
            ConstantExpression condition = Expression.Constant(true, typeof(bool));
            ParameterExpression[] parameters = { row };
            Expression<Func<ParamFileMonthly, bool>> finalpredicate = LinqKit.PredicateBuilder.And(LinqKit.PredicateBuilder.And(Expression.Lambda<Func<ParamFileMonthly, bool>>(condition, parameters), predicate.Expand()), this.BuildBranchFilter().Expand());
            return this.SearchByPredicateWithIncludes(finalpredicate.Expand(), includes);
        }

        internal ParamFileMonthly GetByBranchAndPersianMonth(int branchCode, int month, int year)
        {
            // The arguments go in the order branch, month, year, while the range method below
            // takes year before month.
            return new ParamFileMonthlyBusinessObject(this.Database).GetParamFileMonthly(branchCode, month, year);
        }

        internal List<ParamFileMonthly> ListByBranchAndPersianMonthRange(int branchCode, int startYear, int startMonth, int endYear, int endMonth)
        {
            // Both bounds are pinned to day 1, so the loop compares whole months.
            PersianDateTime startDate = new PersianDateTime(startYear, startMonth, 1);
            PersianDateTime endDate = new PersianDateTime(endYear, endMonth, 1);
            ParamFileMonthlyBusinessObject paramFileMonthlyBusinessObject = new ParamFileMonthlyBusinessObject(Database);
            // Existing rows for the range are loaded once, then looked up in memory for each
            // month.
            List<ParamFileMonthly> final = paramFileMonthlyBusinessObject.GetParamFileMonthly(branchCode, startYear, startMonth, endYear, endMonth);
            List<ParamFileMonthly> howManyDateExist = new List<ParamFileMonthly>();
            PersianDateTime checkerDate = startDate;
            // The range is inclusive at both ends, and if start is after end an empty list is
            // returned. For example, 1402/11 to 1403/02 checks months 11, 12, 1 and 2, with
            // AddMonths rolling the year after month 12.
            while (checkerDate <= endDate)
            {
                ParamFileMonthly result = final.FirstOrDefault(row => row.Month == checkerDate.Month && row.Year == checkerDate.Year);
                if (result != null)
                {
                    howManyDateExist.Add(result);
                }
                else
                {
                    // For a missing month the business object's Add is called. A null result
                    // leaves that month out, so the list can be shorter than the month count.
                    ParamFileMonthly newEntity = paramFileMonthlyBusinessObject.Add(branchCode, checkerDate.Year, checkerDate.Month);
                    if (newEntity != null)
                    {
                        newEntity.Year = checkerDate.Year;
                        newEntity.Month = checkerDate.Month;
                        // Year and Month are set from the loop date, and Id is reset to 0 on the
                        // returned object before it joins the result.
                        newEntity.Id = 0;
                        howManyDateExist.Add(newEntity);
                    }
                }
                checkerDate = checkerDate.AddMonths(1);
            }
            return howManyDateExist;
        }
    }
}
