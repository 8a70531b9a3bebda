/*
 * Looks up and searches shifts, either from the shift repository or from the in-memory shift
 * cache. GetProductivityShift turns one record from GetHpShift into a NewShift, derives its
 * validity flags and, when the record has a complete stop-work window, adds four shift parts. Each
 * list-based search overload wraps its shift numbers and flags into a ShiftSearchInformation, then
 * hands it to the overload of the same name that takes that object. For the summary and full
 * searches, that overload passes the paging and flags to shiftRepository.
 * GetCachedShiftsForCurrentUser checks its inputs, joins the caller's predicate with
 * BuildShiftPredicate and lets QueryCachedShifts filter the cached shifts.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using LinqKit;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Dalnoro.SearchParameters;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.Data;
using Dalnoro.Data.Repositories;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewShiftComponent : NewBaseComponent

    {
        /// <summary>
        /// Builds a NewShift from the record returned by GetHpShift and throws instead of returning
        /// null when no record exists for the id.
        /// </summary>
        public NewShift GetProductivityShift(int shiftId)
        {
            var shiftHp = this.GetHpShift(shiftId);
            if (shiftHp == null)
            {
                // The NotFound exception carries a message built by formatting shiftId into a
                // resource string.
                throw OperationException(OperationResultStatus.NotFound, string.Format(Resources.Entities.Account, shiftId));
            }
            NewShift response = new NewShift();

            // The id is stored as its string form. Each later setter reads one field of shiftHp,
            // and one source field is used for several setters in a row.
            response.SetShiftHpFromShift(shiftId.ToString());
            response.SetHpDm(shiftHp.HpDm);
            response.SetHpLps(shiftHp.HpDm);
            response.SetHpPayment(shiftHp.HpDm);
            response.SetCalculateHpPayment(shiftHp.HpDm);
            response.SetSciBrushMovement(shiftHp.SciBrushMovement);
            response.SetSciScifluMovement(shiftHp.SciBrushMovement);
            response.SetSciScilinemax(shiftHp.SciBrushMovement);
            response.SetSciWipemax(shiftHp.SciBrushMovement);
            response.SetSciCleaningwpominutes(shiftHp.SciCleaningwpominutes);
            response.SetSciScifluWaveMovement(shiftHp.SciCleaningwpominutes);
            response.SetSciWipeWaveMovement(shiftHp.SciCleaningwpominutes);
            response.SetSciCleaningInvasionTimeMin(shiftHp.SciCleaningwpominutes);
            response.SetSciWipeBrushMovement(shiftHp.SciWipeBrushMovement);
            response.SetSciBrushHeat(shiftHp.SciWipeBrushMovement);
            response.SetSciScifluHeat(shiftHp.SciWipeBrushMovement);
            response.SetSciWipeHeatPacking(shiftHp.SciWipeBrushMovement);
            NewShift result = response;

            // The three calculate values are added and converted to int. That single number then
            // goes to all four validity setters below, so they all get the same input.
            var calculateType = Convert.ToInt32(result.CalculateWipePart + result.CalculateWipeWrike + result.CalculateSyphonPart);
            result.SetIsValid(calculateType);
            result.SetIsValidHp(calculateType);
            result.SetIsValidShiftPart(calculateType);
            result.SetIsValidRestPart(calculateType);

            // Parts are added only when both StopWorkBegin and StopWorkEnd have values. If either
            // is missing, ShiftPartList is left as the NewShift constructor created it.
            if (shiftHp.StopWorkBegin.HasValue)
            {
                if (shiftHp.StopWorkEnd.HasValue)
                {
                    // All four parts share the same stop-work begin and end. They differ only in
                    // their ShiftPartDayType start marker, cast to short.
                    NewShiftPart nightShiftPart = new NewShiftPart();
                    nightShiftPart.SetStopWorkBegin(shiftHp.StopWorkBegin.Value);
                    nightShiftPart.SetStopWorkEnd(shiftHp.StopWorkEnd.Value);
                    nightShiftPart.SetStartTimeShiftPart((short)ShiftPartDayType.NighShiftBegin);
                    NewShiftPart afternoonShiftPart = new NewShiftPart();
                    afternoonShiftPart.SetStopWorkBegin(shiftHp.StopWorkBegin.Value);
                    afternoonShiftPart.SetStopWorkEnd(shiftHp.StopWorkEnd.Value);
                    afternoonShiftPart.SetStartTimeShiftPart((short)ShiftPartDayType.AfternoonShiftBegin);
                    NewShiftPart morningShiftPart = new NewShiftPart();
                    morningShiftPart.SetStopWorkBegin(shiftHp.StopWorkBegin.Value);
                    morningShiftPart.SetStopWorkEnd(shiftHp.StopWorkEnd.Value);
                    morningShiftPart.SetStartTimeShiftPart((short)ShiftPartDayType.MorningShiftBegin);
                    NewShiftPart rest = new NewShiftPart();
                    rest.SetStopWorkBegin(shiftHp.StopWorkBegin.Value);
                    rest.SetStopWorkEnd(shiftHp.StopWorkEnd.Value);
                    rest.SetStartTimeShiftPart((short)ShiftPartDayType.Rest);
                    // The parts go in as night, afternoon, morning, then rest, and callers that
                    // read ShiftPartList by position see this order.
                    result.ShiftPartList.Add(nightShiftPart);
                    result.ShiftPartList.Add(afternoonShiftPart);
                    result.ShiftPartList.Add(morningShiftPart);
                    result.ShiftPartList.Add(rest);
                }
            }
            return result;
        }

        public List<NewShift> SearchInCurrentUserShift(List<short> shiftNumbers, bool getShiftPart, bool getShiftRestPart, bool getOverTime)
        {
            // A null or empty list returns a new empty list and never reaches the search, so no
            // query runs.
            if (shiftNumbers.IsCollectionNullOrEmpty())
            {
                return new List<NewShift>();
            }
            // The method's parameters come in the order part, rest, overtime. Each flag is set by
            // name here, so the order the arguments are given in does not matter.
            var param = new ShiftSearchInformation();
            param.SetGetShiftRestPart(getShiftRestPart);
            param.SetGetOverTime(getOverTime);
            param.SetGetShiftPart(getShiftPart);
            // The paging object gets only a filter on shift numbers. No sort or page values are
            // set here, so whatever defaults PagingData has are used.
            var paging = new PagingData<ShiftFilter, ShiftSortEnumeration>();
            var filter = new ShiftFilter();
            filter.SetShiftNumbers(shiftNumbers);
            paging.SetFilter(filter);
            param.SetPaging(paging);
            return this.SearchInCurrentUserShift(param);
        }
        public List<NewShiftSummaryInfo> SearchInCurrentUserShiftSummaryInfo(List<short> shiftNumbers, bool getShiftPart, bool getShiftRestPart, bool getOverTime)
        {
            // As in the other list-based overloads, a null or empty input returns an empty list
            // without querying.
            if (shiftNumbers.IsCollectionNullOrEmpty())
            {
                return new List<NewShiftSummaryInfo>();
            }
            var param = new ShiftSearchInformation();
            param.SetGetShiftRestPart(getShiftRestPart);
            param.SetGetOverTime(getOverTime);
            param.SetGetShiftPart(getShiftPart);
            var paging = new PagingData<ShiftFilter, ShiftSortEnumeration>();
            var filter = new ShiftFilter();
            filter.SetShiftNumbers(shiftNumbers);
            paging.SetFilter(filter);
            param.SetPaging(paging);
            return this.SearchInCurrentUserShiftSummaryInfo(param);
        }



        public List<NewShiftSummaryInfo> SearchInShiftSummaryInfo(List<short> shiftNumbers, bool getShiftPart, bool getShiftRestPart, bool getOverTime)
        {
            // A null or empty list of shift numbers returns an empty summary list without touching
            // the repository.
            if (shiftNumbers.IsCollectionNullOrEmpty())
            {
                return new List<NewShiftSummaryInfo>();
            }
            var param = new ShiftSearchInformation();
            param.SetGetShiftRestPart(getShiftRestPart);
            param.SetGetOverTime(getOverTime);
            param.SetGetShiftPart(getShiftPart);
            var paging = new PagingData<ShiftFilter, ShiftSortEnumeration>();
            var filter = new ShiftFilter();
            filter.SetShiftNumbers(shiftNumbers);
            paging.SetFilter(filter);
            param.SetPaging(paging);
            return this.SearchInShiftSummaryInfo(param);
        }

        public List<NewShiftSummaryInfo> SearchInShiftSummaryInfo(ShiftSearchInformation param)
        {
            // The repository takes its flags in the order overtime, rest part, shift part, which
            // differs from the order of the public overloads' parameters.
            return this.shiftRepository.SearchInShiftSummaryInfo(param.GetPaging(), param.GetGetOverTime(), param.GetGetShiftRestPart(), param.GetGetShiftPart());
        }

        public List<NewShift> SearchInShift(List<short> shiftNumbers, bool getShiftPart, bool getShiftRestPart, bool getOverTime)
        {
            // An empty or null selection returns an empty list, so the repository is called only
            // with at least one shift number.
            if (shiftNumbers.IsCollectionNullOrEmpty())
            {
                return new List<NewShift>();
            }
            var param = new ShiftSearchInformation();
            param.SetGetShiftRestPart(getShiftRestPart);
            param.SetGetOverTime(getOverTime);
            param.SetGetShiftPart(getShiftPart);
            var paging = new PagingData<ShiftFilter, ShiftSortEnumeration>();
            var filter = new ShiftFilter();
            filter.SetShiftNumbers(shiftNumbers);
            paging.SetFilter(filter);
            param.SetPaging(paging);
            return this.SearchInShift(param);
        }
        public List<NewShift> SearchInShift(ShiftSearchInformation param)
        {
            // Passes the paging and the three flags from param straight through to the repository,
            // in the same order as the summary search.
            return this.shiftRepository.SearchInShift(param.GetPaging(), param.GetGetOverTime(), param.GetGetShiftRestPart(), param.GetGetShiftPart());
        }
        internal List<ShiftCache> QueryCachedShifts(System.Linq.Expressions.Expression<Func<ShiftCache, bool>> predicate)
        {
            // Reads the whole shift cache on each call, applies the predicate through
            // SelectWherePredicate and returns the matches as a new list.
            return CacheManager.GetShifts().SelectWherePredicate(predicate).ToList();
        }
        internal List<ShiftCache> GetCachedShiftsForCurrentUser(System.Linq.Expressions.Expression<Func<ShiftCache, bool>> predicate)
        {
            // A null predicate is rejected here, before the department check, so the caller gets
            // ParamNullOrEmpty first.
            if (predicate == null)
            {
                throw OperationException(OperationResultStatus.ParamNullOrEmpty);
            }
            // The department id is only checked for null here. Any narrowing by department is left
            // to BuildShiftPredicate.
            var currentDepartmentId = this._getServiceContext.GetUserDepartmentId();
            if (currentDepartmentId == null)
            {
                throw OperationException(OperationResultStatus.UserDepartmentIdNullOrEmpty);
            }
            var exParam = System.Linq.Expressions.Expression.Parameter(typeof(ShiftCache), "q");
            // The constant true, wrapped in a lambda over q, is a neutral starting point, because
            // true AND p is the same as p.
            var cond1 = System.Linq.Expressions.Expression.Constant(true, typeof(bool));
            var pexpr = new System.Linq.Expressions.ParameterExpression[1];
            pexpr[0] = exParam;
            // The final predicate is (true AND caller predicate) AND BuildShiftPredicate. A cached
            // shift is returned only if it passes both the caller's condition and the shift
            // predicate.
            predicate = PredicateBuilder.And<ShiftCache>(PredicateBuilder.And<ShiftCache>(System.Linq.Expressions.Expression.Lambda<Func<ShiftCache, bool>>(cond1, pexpr), predicate), this.BuildShiftPredicate());
            return this.QueryCachedShifts(predicate);
        }
    }
}
