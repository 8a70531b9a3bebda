/*
 * Gives the Self module group data: shift standard formats for a set of group codes over a date
 * range, a small list of organizer groups, and cached groups that match a condition. Each
 * non-cache method opens a short-lived GroupComponent on a new database from CreateDatabase and
 * disposes it before returning. Calling ToList first means results are fully read while that
 * component is still open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Self.Dto;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Data;
using MD.PersianDateTime;
using ServiceShared;

namespace Dalnoro.Business.Self.EntityComponent
{
    public class SelfGroupComponent : SelfBaseComponent
    {
        private bool _isDisposed;

        #region " Constructors "
        public SelfGroupComponent(SelfEntities database, DalnoroEntities dalnoroEntities, SharedParameters sharedParameter) : base(database, dalnoroEntities, sharedParameter)
        {
        }
        #endregion

        internal List<GrpShiftStandardFormat> GetShiftStandardFormats(List<short> grpCodeList, PersianDateTime shiftDate, PersianDateTime untilDate)
        {
            using (var component = new GroupComponent(CreateDatabase(), GetSharedParameters()))
                return component.GetStandardFormatShifts(grpCodeList, shiftDate, untilDate).ToList();
        }

        internal List<SelfDataOrganizerGroup> GetOrganizerGroups(List<short> grpCodeList)
        {
            // AsEnumerable moves the code filter into memory, so all groups are read before
            // filtering; an empty grpCodeList gives an empty list.
            using (var component = new GroupComponent(CreateDatabase(), GetSharedParameters()))
                return component.GetGroups()
                    .AsEnumerable()
                    .Where(pr => grpCodeList.Contains(pr.Code))
                    .Select(pr => new SelfDataOrganizerGroup
                    {
                        Code = pr.Code,
                        Title = pr.Title,
                        IsDeleted = pr.IsDeleted
                    })
                    .ToList();
        }

        internal List<GrpShiftStandardFormat> GetShiftStandardFormatsByPeriod(List<short> grpCodeList, PersianDateTime fromDate, PersianDateTime toDate)
        {
            using (var component = new GroupComponent(CreateDatabase(), GetSharedParameters()))
                return component.GetFilteredStandardFormatShifts(grpCodeList, fromDate, toDate).ToList();
        }
        internal List<GroupCache> FindGroupCaches(Expression<Func<GroupCache, bool>> queryCondition)
        {
            // Reads from the shared CacheController singleton, not the database, and copies
            // matches into a new list.
            return CacheController.Instance.Entity<GroupCache>().Find(queryCondition).ToList();
        }
        protected override void Dispose(bool disposing)
        {
            // Makes repeated Dispose calls no-ops, so base disposal runs at most once.
            if (_isDisposed) return;
            _isDisposed = true;
            base.Dispose(disposing);
        }
    }
}
