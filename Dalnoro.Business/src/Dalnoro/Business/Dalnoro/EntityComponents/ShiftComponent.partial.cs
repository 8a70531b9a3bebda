/*
 * Looks up shift records, cached shift entries and HpShift entities, with each method delegating
 * the actual query to a business object. Plain variants pass the caller's predicate through
 * unchanged. Guarded variants reject a null predicate with InvalidData and a null CompanyId with
 * InsufficientEntryData, then AND in an extra filter built by a helper before querying. The
 * single-item getters are built on the list and queryable methods, so the same filtering applies
 * to them.
 */
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using LinqKit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class ShiftComponent : BaseComponent
    {
        internal HpShift GetHpShiftById(int id)
        {
            // SingleOrDefault returns null when no HpShift has the id and throws if more than one
            // does.
            return FindHpShifts(row => row.Id == id).SingleOrDefault();
        }

        internal List<HpShift> FindHpShifts(Expression<Func<HpShift, bool>> predicate)
        {

            // Passes the shared list held by the global Singletons.StringListHolder as the second
            // argument to GetHpShift.
            return HpShiftBo.GetHpShift(predicate, global::Singletons.StringListHolder.Items).ToList();
        }

        internal Data.Shift GetShiftByNo(int shiftCode, List<string> includes = null)
        {
            // FirstOrDefault returns null when no shift matches and takes the first when several
            // share the number.
            return QueryShifts(i => i.Shift_No == shiftCode, includes).FirstOrDefault();

        }
        internal Data.Shift GetShiftByNoGuarded(int shiftCode, List<string> includes = null)
        {
            // Routes through the guarded query, so a missing CompanyId throws instead of returning
            // null.
            return QueryShiftsGuarded(i => i.Shift_No == shiftCode, includes).FirstOrDefault();

        }
        internal List<Data.Shift> FindShifts(Expression<Func<Shift, bool>> predicate, List<string> includes = null)
        {

            return QueryShifts(predicate, includes).ToList();
        }

        internal List<Data.Shift> FindShiftsGuarded(Expression<Func<Shift, bool>> predicate, List<string> includes = null)
        {

            return QueryShiftsGuarded(predicate, includes).ToList();
        }
        internal IQueryable<Data.Shift> QueryShifts(Expression<Func<Shift, bool>> predicate, List<string> includes = null)
        {
            return ShiftBo.GetShift(predicate, includes);
        }
        internal IQueryable<Data.Shift> QueryShiftsGuarded(Expression<Func<Shift, bool>> predicate, List<string> includes = null)
        {
            if (predicate == null)
            {
                throw OperationResults.InvalidData.ToFaultException();
            }

            if (this.CompanyId == null)
            {
                throw OperationResults.InsufficientEntryData.ToFaultException();
            }
            var shiftBo = ShiftBo;
            // Seeding with q => true gives an expression to chain And onto. Expand inlines the
            // combined sub-expressions so the query provider can translate the whole tree.
            Expression<Func<Shift, bool>> exp = q => true;
            predicate = exp.And(predicate).And(BuildShiftPredicate());
            return shiftBo.GetShift(predicate.Expand(), includes);
        }
        internal IQueryable<Data.Shift> QueryShifts(ServicePredicateBuilder<Shift> predicate)
        {
            return ShiftBo.GetShift(
                predicate);
        }
        internal IQueryable<Data.Shift> QueryShiftsGuarded(ServicePredicateBuilder<Shift> predicate)
        {
            var shiftBo = ShiftBo;
            // Casting to object forces a reference null check, bypassing any == operator the
            // builder type overloads.
            if ((object)predicate == null)
            {
                throw OperationResults.InvalidData.ToFaultException();
            }
            if (this.CompanyId == null)
            {
                throw OperationResults.InsufficientEntryData.ToFaultException();
            }
            // Mutates the caller's builder, so its Criteria keeps the branch criteria after the
            // call, and reusing that builder adds it again.
            predicate.Criteria = predicate.Criteria.And(BuildBranchShiftCriteria());

            return shiftBo.GetShift(predicate);
        }
        internal List<ShiftCache> FindShiftCaches(Expression<Func<ShiftCache, bool>> predicate)
        {
            return ShiftRedisBo.GetShiftCashing(predicate).ToList();
        }
        internal List<ShiftCache> FindShiftCachesGuarded(Expression<Func<ShiftCache, bool>> predicate)
        {
            if (predicate == null)
            {
                throw OperationResults.InvalidData.ToFaultException();
            }

            var companyId = this.CompanyId;
            if (companyId == null)
            {
                throw OperationResults.InsufficientEntryData.ToFaultException();
            }

            Expression<Func<ShiftCache, bool>> activeExpression = q => true;
            predicate = activeExpression.And(predicate).And(BuildShiftCachePredicate());
            // Delegates to the unguarded FindShiftCaches with the combined predicate, which
            // materializes the results into a list.
            return FindShiftCaches(predicate);
        }
        internal List<HpShiftCache> FindHpShiftCaches(Expression<Func<HpShiftCache, bool>> predicate)
        {
            return HpShiftRedisBo.GetListShiftCashing(predicate).ToList();
        }
    }
}
