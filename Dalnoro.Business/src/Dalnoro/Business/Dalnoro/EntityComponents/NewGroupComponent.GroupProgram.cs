/*
 * Builds next year's daily shift table for one group and stores it. It rolls the group's repeating
 * cycle forward day by day from its stored fixed date, and for P groups lets the calendar's day
 * states take precedence. It then moves the group's fixed date and cycle slots to the first day of
 * next year. The group row, a log entry and the daily shifts are saved in one transaction, and the
 * group's cache is invalidated afterwards. Small query helpers turn group ids and month ranges
 * into stored shift lists; SaveGroupProgram uses one of them to refuse a year that already has
 * shifts.
 */
#region References

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Transactions;
using Dalnoro.Data.Repositories;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Data;
using Dalnoro.ServiceShared;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using ServiceShared.ServiceLayerShared;

#endregion

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewGroupComponent : NewBaseComponent
    {
        /// <summary>
        /// The year argument is the year of the current fixed date, and the shifts are generated
        /// for year + 1. It returns ProblemOccurred without writing anything when the program is
        /// null, when cycle length, fixed year or fixed date is missing, or when the fixed date
        /// lies in another year.
        /// </summary>
        internal OperationResultStatus SaveGroupProgram(NewGroupCycleProgram newGroupCycleProgram , int year , List<NewCalendarStandardFormat> newCalendarStandardFormatList)
        {
            int nextYear = year + 1;
            if (newGroupCycleProgram == null)
            {
                return OperationResultStatus.ProblemOccurred;
            }
            var cycleLength = newGroupCycleProgram.CycleLength;
            if (!cycleLength.HasValue)
            {
                return OperationResultStatus.ProblemOccurred;
            }

            var fixedInfoDateYear = newGroupCycleProgram.FixedInfoDateYear;
            if (!fixedInfoDateYear.HasValue)
            {
                return OperationResultStatus.ProblemOccurred;
            }
            var fixedInfoDate = newGroupCycleProgram.FixedInfoDate;
            if (!fixedInfoDate.HasValue)
            {
                return OperationResultStatus.ProblemOccurred;
            }




            var fixedInfoDatePt = newGroupCycleProgram.FixedInfoDate.Value;
            // The fixed date must fall inside year, so the day walk below reaches the start of
            // next year.
            if (fixedInfoDatePt.Year != year)
            {
                return OperationResultStatus.ProblemOccurred;
            }







            List<short> groupIdList = new List<short>() { };
            groupIdList.Add(newGroupCycleProgram.GroupId);


            // Any stored shift for months 1 to 12 of next year stops generation, so a year that is
            // already filled is never overwritten.
            if (FindShiftsInRange(groupIdList, nextYear, 1, nextYear, 12).Any())
            {
                return OperationResultStatus.ProblemOccurred;
            }








            short[] currCycleProgram = new short[cycleLength.Value];

            for (int j = 1;j <= cycleLength;j++)
            {
                // Reads properties Sh1 to ShN into a zero-based array. CycleLength must not exceed
                // the highest Sh property the type defines, because GetValue is called on whatever
                // GetProperty returns.
                currCycleProgram[j-1] = Convert.ToInt16(typeof(NewGroupCycleProgram).GetProperty("Sh" + j).GetValue(newGroupCycleProgram));
            }



            
           



            List<NewGrpShiftStandardFormat> newGrpShiftStandardFormatList = new List<NewGrpShiftStandardFormat>(){};

            var persianCalendar = new PersianCalendar();
            // Month 12 can have 29 or 30 days, so its length comes from PersianCalendar.
            PersianDateTime lastDayOfYear = new PersianDateTime(nextYear, 12, persianCalendar.GetDaysInMonth(nextYear, 12));

            var fixedDatePersianDateTime = new PersianDateTime(nextYear, 1, 1);
            var c = 0;
            int shiftsArray = 0;
            cycleLength = newGroupCycleProgram.CycleLength;
            // Holds the cycle rotated so that slot 0 falls on the first day of next year; it is
            // filled from the first cycleLength days generated.
            short[] prevShifts = new short[cycleLength.Value];

            PersianDateTime currPDateTime = newGroupCycleProgram.FixedInfoDate.Value;











            NewGrpShiftStandardFormat newGrpShiftStandardFormat;
            
            while (currPDateTime <= lastDayOfYear)
            {
                // c counts days since the fixed date, so c modulo cycleLength picks the cycle
                // slot. Example: cycle length 4, with the fixed date two days before the new year.
                // Day 1/1 then has c = 2, and next year starts Sh3, Sh4, Sh1, Sh2, which is also
                // the content of prevShifts.
                var pt = currCycleProgram[c % cycleLength.Value];
                // Days still in the old year only move the counter forward.
                if (currPDateTime.Year == nextYear)
                {
                    if (shiftsArray < cycleLength)
                    {
                        prevShifts[shiftsArray] = pt;
                        shiftsArray++;
                    }




                    newGrpShiftStandardFormat = (new NewGrpShiftStandardFormat());
                    newGrpShiftStandardFormat.DayInYear = Convert.ToInt32(currPDateTime.DayOfYear);
                    newGrpShiftStandardFormat.GroupId = newGroupCycleProgram.GroupId;
                    newGrpShiftStandardFormat.Date = currPDateTime;









                    // For P groups, a calendar entry with the same day of year and a non-Null
                    // state replaces the cycle value, and holidays are stored as off days. The
                    // match uses day of year only. Days with no entry, or with a Null state, keep
                    // the cycle value.
                    if (newGroupCycleProgram.PTat == PTatEnumeration.P)
                    {
                        var item = newCalendarStandardFormatList.FirstOrDefault(newCStdFc => newCStdFc.DayInYear == Convert.ToInt32(currPDateTime.DayOfYear));
                        if (item != null && item.WorkState != DayStatusCalenEnumeration.Null)
                        {
                            newGrpShiftStandardFormat.Shift = Convert.ToInt16(item.WorkState== DayStatusCalenEnumeration.OnHoliday? DayStatusCalenEnumeration.OffDay: item.WorkState );
                        }
                        else
                        {                            
                             newGrpShiftStandardFormat.Shift = pt;                            
                        }
                    }
                    else
                    {
                        newGrpShiftStandardFormat.Shift = pt;
                    }
                    


                    newGrpShiftStandardFormatList.Add(newGrpShiftStandardFormat);
                }
                c += 1;
                currPDateTime = currPDateTime.AddDays(1);
            }








            // The new fixed date and the rotated Sh slots must change together. Otherwise later
            // generations would start at the wrong cycle position.
            newGroupCycleProgram.FixedInfoDate = fixedDatePersianDateTime;
            newGroupCycleProgram.FixedInfoDateYear = fixedDatePersianDateTime.Year;



            // Slots past the cycle length are reset to the default shift value. Names with no
            // matching property are skipped.
            for (int j = 1; j <= 31; j++)
            {
                if (j <= cycleLength)
                {
                    var propertyInfo = newGroupCycleProgram.GetType().GetProperty("Sh" + j);
                    if (propertyInfo != null)
                    {
                        propertyInfo.SetValue(newGroupCycleProgram, prevShifts[j - 1]);
                    }
                }
                else
                {
                    var propertyInfo = newGroupCycleProgram.GetType().GetProperty("Sh" + j);
                    if (propertyInfo != null)
                    {
                        propertyInfo.SetValue(newGroupCycleProgram, LocalDefinitions.DefaultShiftValue);
                    }
                }
            }







            var groupLogRepository = new GroupLogRepository(Repository);
            
            // If any of the three writes throws, Complete is never reached, and disposing the
            // scope rolls all of them back.
            TransactionScope ts = new TransactionScope();
            try
            {
                groupRepository.ModifyShifts(newGroupCycleProgram);
                groupLogRepository.InsertEntity(newGroupCycleProgram.GroupId , CurrentLogInfo.UserId, ChangeTypesForLog.SetFixedDate);
                ModifyShifts(newGrpShiftStandardFormatList);
                ts.Complete();
            }
            finally
            {
                if (ts != null)
                {
                    ((IDisposable)ts).Dispose();
                }
            }






            // This runs after the commit, so a failure here is logged and rethrown even though the
            // data is already saved.
            try
            {
                InvalidateCachedGroupAfterUpdate(newGroupCycleProgram.GroupId);
            }
            catch (Exception ex)
            {
                AppLogHandle.LogError();
                throw new BlException(OperationResultStatus.ExceptionOccurred, ExceptionUtils.FormatTechnicalExceptionMessage(LogModuleTitle.GroupComponent, "Group", ex.Message, newGroupCycleProgram.GroupId));
            }

            return OperationResultStatus.Successful;
        }






        internal int CountWorkProgramDays(List<short> groupIdList, PersianDateTime startDate, DayStatusEmployeeWorkProgramEnumeration dayStatusEmployeeWorkProgramEnumeration)
        {
            // Passes the connection string, ids, start date and status straight to the repository
            // count.
            return GroupRepository.GetFreeSickDaysCount(Repository.ConnectionString,groupIdList, startDate, dayStatusEmployeeWorkProgramEnumeration);
        }




        internal List<NewGrpShiftStandardFormat> GetGroupShifts(PersianDateTime fromDate, PersianDateTime toDate)
        {
            // An empty filter over the group summaries selects whichever groups the summary query
            // returns, and their shifts are then fetched.
            PagingData<GroupFilter, GroupSortEnumeration> newPagingData = new PagingData<GroupFilter, GroupSortEnumeration>();
            newPagingData.Filter = new GroupFilter();
            PagingData<GroupFilter, GroupSortEnumeration> pagingData = newPagingData;
            var groupSummaryInfoList = GetGroupSummaryInfoList(pagingData);
            var groupIdList = groupSummaryInfoList.Select(g => g.ID).ToList();
            return GetGroupShiftList(groupIdList.ToList(), fromDate, toDate).ToList();
        }


        

        internal List<NewGrpShift> FindGroupShifts(List<short> groupIdList, PersianDateTime fromDate, PersianDateTime toDate)
        {
            // Ids are resolved through the group summaries, so an id with no summary is dropped
            // from the result.
            var groupSummaryInfoList = GetGroupSummariesByNumbers(groupIdList);
            var numList = groupSummaryInfoList.Select(g => g.ID).ToList();
            return GetGroupShifts(numList, fromDate, toDate);
        }



        internal List<NewGrpShift> FindGroupShifts(List<short> groupIdList, int fromYear, int fromMonth, int toYear, int toMonth)
        {
            var groupSummaryInfoList = GetGroupSummariesByNumbers(groupIdList);
            var numList = groupSummaryInfoList.Select(g => g.ID).ToList();
            // Covers day 1 of fromMonth through the last day of toMonth, for example 1/1 to 12/29
            // or 12/30 for a full year.
            return GetGroupShifts(numList, new PersianDateTime(fromYear, fromMonth, 1), new PersianDateTime(toYear, toMonth, new PersianCalendar().GetDaysInMonth(toYear, toMonth)));
        }

        internal List<NewGrpShift> FindShiftsInRange(List<short> groupIdList, int fromYear, int fromMonth, int toYear, int toMonth)
        {
            // Same month range as above, but the ids go to the query unchanged, with no summary
            // lookup.
            return GetGroupShifts(groupIdList, new PersianDateTime(fromYear, fromMonth, 1), new PersianDateTime(toYear, toMonth, new PersianCalendar().GetDaysInMonth(toYear, toMonth)));
        }

    }
}
