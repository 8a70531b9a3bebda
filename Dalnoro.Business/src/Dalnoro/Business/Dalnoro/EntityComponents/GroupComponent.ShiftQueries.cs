/*
 * Answers shift queries for groups by building LINQ predicates over GrpShift rows, running them
 * through Database.GrpShifts and, in the list-returning methods, passing the rows with the same
 * start and end dates to BuildStandardShiftFormats. Methods driven only by dates throw
 * InputParameterValidationException when either date fails IsDblNullOrEmpty. Methods that take
 * group ids return an empty list instead when no ids are given. Month ranges compare year and
 * month as one number, so the day parts of the dates do not narrow the result.
 */
using ServiceShared.ServiceLayerShared;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    using LinqKit;
    using MD.PersianDateTime;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using global::Dalnoro.Common;
    using global::Dalnoro.Data;
    using global::Dalnoro.Business.Dalnoro.Dto;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions;

    public partial class GroupComponent : BaseComponent
    {

        internal List<GrpShiftStandardFormat> GetStandardShiftsByCodes(List<short> groupIds, PersianDateTime startDate, PersianDateTime endDate)
        {
            if (startDate.IsDblNullOrEmpty() || endDate.IsDblNullOrEmpty())
            {
                throw new InputParameterValidationException(OperationResultStatus.RequiredFilterNotSet);
            }

            // ToList materializes the query here, so the database call runs before formatting
            // rather than inside BuildStandardShiftFormats.
            return BuildStandardShiftFormats(InternalGrpShiftQuery(groupIds, startDate, endDate).ToList(), startDate, endDate);
        }

        internal List<GrpShiftStandardFormat> GetStandardShiftsForDates(PersianDateTime startDate, PersianDateTime endDate)
        {
            if (startDate.IsDblNullOrEmpty() || endDate.IsDblNullOrEmpty())
            {
                throw new InputParameterValidationException(OperationResultStatus.RequiredFilterNotSet);
            }

            // No group filter is applied, so every group's shifts in the month range are
            // formatted.
            return BuildStandardShiftFormats(GetShiftsInDateRange(startDate, endDate).ToList(), startDate, endDate);
        }

        internal IQueryable<GrpShift> FilterShifts(Expression<Func<GrpShift, bool>> predicatePart, List<string> includes = null)
        {
            Expression<Func<GrpShift, bool>> mainPredicate;
            // The true seed lets the caller's predicate and the default shift predicate be ANDed
            // in any order, and Expand inlines nested expressions so the query provider can
            // translate the combined tree.
            mainPredicate = PredicateBuilder.And(PredicateBuilder.And(PredicateBuilder.New<GrpShift>(true), predicatePart.Expand()), GetDefaultShiftPredicate().Expand());
            return QueryShifts(mainPredicate.Expand(), includes);
        }

        internal IQueryable<GrpShift> GetShiftsForMonth(List<short> groupIds, int dateId)
        {
            // The date id is split into year and month numbers, and the year/month overload does
            // the filtering.
            return GetShiftsForMonth(groupIds, dateId.GetYearNumberByDateId(), dateId.GetMonthNumberByDateId());
        }

        internal IQueryable<GrpShift> GetShiftsInDateRange(PersianDateTime startDate, PersianDateTime endDate)
        {
            if (startDate.IsDblNullOrEmpty() || endDate.IsDblNullOrEmpty())
            {
                throw new InputParameterValidationException(OperationResultStatus.RequiredFilterNotSet);
            }
            var predicate = PredicateBuilder.New<GrpShift>();
            // Year * 100 + Month gives a sortable key. For example, a range from 1402/11 to
            // 1403/02 compares 140211 to 140302, which spans the year boundary correctly and keeps
            // whole months regardless of day.
            predicate = predicate.And(row => row.Year * 100 + row.Month >= startDate.Year * 100 + startDate.Month);
            predicate = predicate.And(row => row.Year * 100 + row.Month <= endDate.Year * 100 + endDate.Month);
            return QueryShifts(predicate);
        }

        internal IQueryable<GrpShift> QueryShifts(Expression<Func<GrpShift, bool>> predicate, List<string> includes = null)
        {
            // The predicate is expanded again here so that predicates composed elsewhere reach
            // GetQuery without unexpanded invocations.
            return Database.GrpShifts.GetQuery(predicate.Expand(), includes);
        }

        internal List<GrpShiftStandardFormat> GetStandardFormatShifts(List<short> groupIds, PersianDateTime startDate, PersianDateTime endDate)
        {
            // A null or empty id list returns without touching the database.
            if (CollectionHelper.IsCollectionNullOrEmpty(groupIds))
            {
                return new List<GrpShiftStandardFormat>();
            }
            var query = Database.GrpShifts.GetGroupShifts(groupIds, startDate, endDate);
            return BuildStandardShiftFormats(query, startDate, endDate);
        }

        internal List<GrpShiftStandardFormat> GetFilteredStandardFormatShifts(List<short> groupIds, PersianDateTime startDate, PersianDateTime endDate)
        {
            if (CollectionHelper.IsCollectionNullOrEmpty(groupIds))
            {
                return new List<GrpShiftStandardFormat>();
            }
            // The same flow as GetStandardFormatShifts, but the rows come from
            // GetFilteredGroupShifts.
            var query = Database.GrpShifts.GetFilteredGroupShifts(groupIds, startDate, endDate);
            return BuildStandardShiftFormats(query, startDate, endDate);
        }

        internal List<Group> GetGroups()
        {
            // Every group row is loaded into memory with no filter.
            return Database.Groups.ToList();
        }
    }
}
