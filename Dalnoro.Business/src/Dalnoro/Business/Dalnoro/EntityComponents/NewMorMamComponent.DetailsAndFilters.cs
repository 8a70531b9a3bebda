/*
 * Builds and post-processes morning and mission ("MorMam") records inside the partial
 * NewMorMamComponent. The private helpers run on a single NewMorMam: they copy or restandardize
 * dates against a master record, reset handler, time and version fields, and stamp the logged-in
 * user and update time. FindFirstMorMamId queries records through GetMorMams to pick a version
 * group id. The internal filter methods narrow a MorMamFilter's employee ids to the current user's
 * employees, from either the user's employee list or the login's employee cache, and create the
 * paging object or filter when none is given.
 */
using Dalnoro.Business.Shared;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Data.Shared;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.Framework.BusinessBase.Shared;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using MD.PersianDateTime;
using ServiceShared;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.ServiceModel;
using System.Transactions;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewMorMamComponent : global::Dalnoro.Business.Shared.Components.NewBaseComponent
    {
        /// <summary>
        /// Filters only by employee, mission operand and mission type. With signedMiss it returns
        /// the VersionGroupID of the first record returned; otherwise it returns that of the first
        /// record whose OrderID equals order. When nothing matches, it returns whatever
        /// SetDateTimeRangeToNull left in the out variable.
        /// </summary>
        private long? FindFirstMorMamId(long employeeId, int morMamType, int missionType, long order, bool signedMiss)
        {
            long? num;
            MorMamFilter morMamFilter = null;
            long? nullable = null;
            PagingData<MorMamFilter, MorMamSortEnumeration> list;
            // The out call is the only place the fallback return value is assigned before the
            // lookups.
            DalnoroDateAndTimeMethods.SetDateTimeRangeToNull(out nullable);
            morMamFilter = new MorMamFilter()
            {
                EmployeeIdsCollection = new List<long>()
                {
                    employeeId
                },
                MissionOperand = new int?(morMamType),
                MissionType = new int?(missionType)
            };
            list = new PagingData<MorMamFilter, MorMamSortEnumeration>()
            {
                Filter = morMamFilter
            };
            List<NewMorMam> newMorMams = this.GetMorMams(list);
            if (signedMiss)
            {
                if (newMorMams.Any<NewMorMam>())
                {
                    nullable = new long?(newMorMams.First<NewMorMam>().VersionGroupID);
                }
            }
            else if (newMorMams.Any<NewMorMam>((NewMorMam t) => t.OrderID == order))
            {
                nullable = new long?(newMorMams.First<NewMorMam>((NewMorMam t) => t.OrderID == order).VersionGroupID);
            }
            num = nullable;
            return num;
        }

        /// <summary>
        /// The one-name list goes to both helpers as their exception list, so the detail's standard
        /// dates are written back and values are overwritten from the master with Issue_Date
        /// excepted in each step.
        /// </summary>
        private static void CopyIssueDate(NewMorMam masterRecord, NewMorMam detailRecord)
        {
            List<string> strs = new List<string>()
            {
                "Issue_Date"
            };
            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException<NewMorMam>(detailRecord, strs);
            DalnoroReflectionHelper.OverWriteValuesWithExceptionList<NewMorMam, NewMorMam>(detailRecord, masterRecord, strs);
        }

        /// <summary>
        /// Each compared IssueTime value is a fixed constant. Any IssueTime other than the first
        /// clears IssueHour. When IssueTime equals the second constant, IssueHour is first cleared
        /// and then set to the fixed hour.
        /// </summary>
        private void NormalizeMorMam(NewMorMam detailMorMam)
        {
            if (detailMorMam.HandlerUserName.IsNullOrEmpty())
            {
                detailMorMam.HandlerUserName = string.Empty;
            }
            short? nullable = null;
            if (detailMorMam.IssueTime != 27804L)
            {
                NewMorMam newMorMam = detailMorMam;
                DalnoroReflectionHelper.SetPropertyToNULL<short?>(out nullable);
                newMorMam.IssueHour = nullable;
            }
            if (detailMorMam.IssueTime == 27808L)
            {
                detailMorMam.IssueHour = new short?((short)27812);
            }
            detailMorMam.IssueDateStandard = detailMorMam.IssueDate.Standardize();
            // EDateStandard is only recomputed when EDate has a value, so a null EDate leaves any
            // earlier EDateStandard in place.
            int? eDate = detailMorMam.EDate;
            if (eDate.HasValue)
            {
                NewMorMam newMorMam1 = detailMorMam;
                eDate = detailMorMam.EDate;
                newMorMam1.EDateStandard = new DateTime?(eDate.Value.Standardize());
            }
            detailMorMam.LastUpdate = DateTime.Now;
            NewMorMam newMorMam2 = detailMorMam;
            // Reading .Value throws InvalidOperationException when the logged user has no UserID,
            // so this needs an authenticated user.
            Guid? loggedUser = this.LoggedUser.UserID;
            newMorMam2.HandlerID = loggedUser.Value;
        }

        /// <summary>
        /// Replaces IssueDate with today's Persian date as an int. It then writes every
        /// standardized date back to its original field, because a null exception list is passed.
        /// </summary>
        private static void ApplyStandardDates(NewMorMam detailMorMam)
        {
            NewMorMam newMorMam = detailMorMam;
            PersianDateTime now = PersianDateTime.Now;
            newMorMam.IssueDate = now.ToShortDateInt();
            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException<NewMorMam>(detailMorMam, (List<string>)null);
        }

        /// <summary>
        /// Same two-step copy as CopyIssueDate, but with five fields named as exceptions, including
        /// the event dates and the type columns.
        /// </summary>
        private static void CopyEventDates(NewMorMam masterMorMam, NewMorMam detailMorMam)
        {
            List<string> strs = new List<string>()
            {
                "E_Date",
                "E_DateStandard",
                "Issue_Date",
                "Type",
                "Inc_Type"
            };
            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException<NewMorMam>(detailMorMam, strs);
            DalnoroReflectionHelper.OverWriteValuesWithExceptionList<NewMorMam, NewMorMam>(detailMorMam, masterMorMam, strs);
        }

        /// <summary>
        /// Prepares a detail row for saving as final. RowVersion and EDateStandard are cleared,
        /// LockFlag mirrors Type, and IssueHour takes one of two fixed values depending on whether
        /// Type reaches the threshold.
        /// </summary>
        private void UpdateMorMamDetails(NewMorMam detailMorMam)
        {
            NewMorMam newMorMam = detailMorMam;
            int? nullable = null;
            DalnoroReflectionHelper.SetPropertyToNULL<int?>(out nullable);
            newMorMam.RowVersion = nullable;
            NewMorMam newMorMam1 = detailMorMam;
            DateTime? nullable1 = null;
            DalnoroReflectionHelper.SetPropertyToNULL<DateTime?>(out nullable1);
            newMorMam1.EDateStandard = nullable1;
            // Convert.ToInt16 throws OverflowException if Type lies outside the short range.
            detailMorMam.LockFlag = Convert.ToInt16(detailMorMam.Type);
            detailMorMam.InLog = (short)ControlSheetState.Final;
            if (detailMorMam.HandlerUserName.IsNullOrEmpty())
            {
                detailMorMam.HandlerUserName = string.Empty;
            }
            if (detailMorMam.Type >= 27820)
            {
                detailMorMam.IssueHour = new short?((short)27824);
            }
            else
            {
                detailMorMam.IssueHour = new short?((short)27828);
            }
            detailMorMam.IssueDateStandard = detailMorMam.IssueDate.Standardize();
            detailMorMam.LastUpdate = DateTime.Now;
            NewMorMam newMorMam4 = detailMorMam;
            Guid? loggedUser = this.LoggedUser.UserID;
            newMorMam4.HandlerID = loggedUser.Value;
        }

        /// <summary>
        /// Performs the same steps as ApplyStandardDates: today's Persian date goes into IssueDate,
        /// then all standard dates are written back.
        /// </summary>
        private static void ApplyStandardIssueDate(NewMorMam detailMorMam)
        {
            NewMorMam newMorMam = detailMorMam;
            PersianDateTime now = PersianDateTime.Now;
            newMorMam.IssueDate = now.ToShortDateInt();
            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException<NewMorMam>(detailMorMam, (List<string>)null);
        }

        /// <summary>
        /// A non-null pagingData is changed in place and returned. A null one is replaced by a new
        /// PagingData whose filter holds only the user's employee ids.
        /// </summary>
        internal PagingData<MorMamFilter, MorMamSortEnumeration> ApplyEmployeeFilterPaging(PagingData<MorMamFilter, MorMamSortEnumeration> pagingData)
        {
            if (pagingData != null)
            {
                pagingData.Filter = this.ResolveEmployeeFilter(pagingData.Filter);
                return pagingData;
            }
            PagingData<MorMamFilter, MorMamSortEnumeration> morMamSortEnumerations = new PagingData<MorMamFilter, MorMamSortEnumeration>();
            morMamSortEnumerations.Filter = this.ResolveEmployeeFilter(null);
            return morMamSortEnumerations;
        }

        /// <summary>
        /// The passed filter is changed and returned, not copied. For example, requested ids {5, 9}
        /// with user employees {9, 12} become {9}. An empty or null request becomes {9, 12}. A
        /// request sharing no ids with the user's employees leaves an empty list.
        /// </summary>
        internal MorMamFilter ResolveEmployeeFilter(MorMamFilter morMamFilter)
        {
            if (morMamFilter == null)
            {
                morMamFilter = new MorMamFilter();
            }
            MorMamFilter morMamFilter1 = morMamFilter;
            // The always-true predicate keeps every employee that ListCurrentUserEmployeeCaches
            // returns.
            List<long> longs = new NewDalnoroEmployeeComponent(this.Context, this.ObjectContext, this.LoggedUser).ListCurrentUserEmployeeCaches((EmployeeCache row) => true).Select<EmployeeCache, long>((EmployeeCache row) => row.EmployeeID).ToList<long>();
            morMamFilter1.EmployeeIdsCollection = (CollectionHelper.IsCollectionNotNullOrEmpty<long>(morMamFilter.EmployeeIdsCollection) ? morMamFilter.EmployeeIdsCollection.Intersect<long>(longs).ToList<long>() : longs);
            return morMamFilter;
        }

        /// <summary>
        /// Mirrors ApplyEmployeeFilterPaging but resolves ids through
        /// ResolveEmployeeFilterFromCache.
        /// </summary>
        internal PagingData<MorMamFilter, MorMamSortEnumeration> ApplyEmployeeFilterPagingFromCache(PagingData<MorMamFilter, MorMamSortEnumeration> pagingData)
        {
            if (pagingData != null)
            {
                pagingData.Filter = this.ResolveEmployeeFilterFromCache(pagingData.Filter);
                return pagingData;
            }
            PagingData<MorMamFilter, MorMamSortEnumeration> morMamSortEnumerations = new PagingData<MorMamFilter, MorMamSortEnumeration>();
            morMamSortEnumerations.Filter = this.ResolveEmployeeFilterFromCache(null);
            return morMamSortEnumerations;
        }

        /// <summary>
        /// Same intersection rule as ResolveEmployeeFilter, except that the allowed ids come from
        /// GetAllEmployeesInLogin rather than ListCurrentUserEmployeeCaches.
        /// </summary>
        internal MorMamFilter ResolveEmployeeFilterFromCache(MorMamFilter morMamFilter)
        {
            if (morMamFilter == null)
            {
                morMamFilter = new MorMamFilter();
            }
            MorMamFilter morMamFilter1 = morMamFilter;
            List<long> longs = new NewDalnoroEmployeeComponent(this.Context, this.ObjectContext, this.LoggedUser).GetAllEmployeesInLogin((EmployeeCache row) => true).Select<EmployeeCache, long>((EmployeeCache row) => row.EmployeeID).ToList<long>();
            morMamFilter1.EmployeeIdsCollection = (CollectionHelper.IsCollectionNotNullOrEmpty<long>(morMamFilter.EmployeeIdsCollection) ? morMamFilter.EmployeeIdsCollection.Intersect<long>(longs).ToList<long>() : longs);
            return morMamFilter;
        }
    }
}
