/*
 * Checks incoming standard-format group shifts and reads stored group shifts for a date range.
 * Group ids are checked against the group summaries that are found, and shift ids must be
 * non-negative and be either holiday-status values or existing shifts. Overlap checking rejects
 * any group that already has stored shifts in the months the new entries cover. It also requires
 * each IntV set to list every day of its range once, in date order. Every rejection is thrown as a
 * FaultException carrying an OperationResultStatus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Business.Shared.Logic;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewGroupComponent : NewBaseComponent
    {
        internal List<NewGrpShift> GetGroupShifts(List<short> lstOfGrpId, PersianDateTime Start, PersianDateTime End)
        {
            // Both bounds are cut to the start of their day, so a Start later in the day than End
            // on the same date still passes.
            if (PersianDateTime.Compare(Start.StartOfTheDay(),End.StartOfTheDay())>0)
                throw new FaultException<OperationResultStatus>(OperationResultStatus.GetGrpShift);
            // An empty id list returns an empty result without querying the group shift business.
            if(lstOfGrpId.IsCollectionNullOrEmpty())
                return new List<NewGrpShift>();
            var pgData = new PagingData<GrpShiftFilter, GrpShiftSortEnumeration>();
            var filter=new GrpShiftFilter();
            filter.GrpId=lstOfGrpId;
            filter.StartDate=Start;
            filter.EndDate=End;
            pgData.Filter = filter;
            return _UnitOfWork.GroupShiftBusiness.GetGrpShifts(pgData);
        }
        
        private void ProcessStandardShifts(List<NewGrpShiftStandardFormat> newGrpShifts)
        {
            var lstOfGroupIds = newGrpShifts.Select(x=>x.GrpId).Distinct().ToList();
            // Group numbers are resolved to summaries, and the distinct requested ids are then
            // checked against the ids of the summaries found.
            var allGroupIds = GetGroupSummariesByNumbers(lstOfGroupIds).Select(x=>x.Id).ToList();
            SharedBusinessMethod.CheckValidityOfCurrentListWithValidList(lstOfGroupIds,allGroupIds,OperationResultStatus.Grp_Wrong_GrpIds);
            var lstOfshiftIds = newGrpShifts.Select(x=>x.ShiftId).ToList();
            if(lstOfshiftIds.Any(x=>x<0))
                throw new FaultException<OperationResultStatus>(OperationResultStatus.Grp_Wrong_ShiftId);

            var validShiftIds = new List<short>();
            validShiftIds.AddRange(Enum.GetValues(typeof(HolidayStatusProgramEnumeration)).Cast<short>());
            // Ids equal to a holiday-status enum value need no shift lookup; negatives were
            // already rejected above.
            lstOfshiftIds.RemoveAll(x => validShiftIds.Contains(x));
            
            lstOfshiftIds = lstOfshiftIds.Distinct().ToList();
            var shiftBusiness = new NewShiftComponent(_UnitOfWork,_ShiftEntityBusiness,_ShiftVariantBusiness);
            var shiftPgData = new PagingData<ShiftFilter, ShiftSortEnumeration>();
            var shiftFilter = new ShiftFilter();
            shiftFilter.ShiftId=lstOfshiftIds;
            shiftPgData.Filter = shiftFilter;
            var allFoundShifts = shiftBusiness.GetShiftIds(shiftPgData);
            var notFoundIds=new List<short>();
            // For example, requesting ids 5 and 7 when only 5 is found leaves notFoundIds as 7,
            // and that list is joined, translated and put in the fault.
            foreach (var shiftId in lstOfshiftIds)
            {
                if(allFoundShifts.All(c => c != shiftId))
                    notFoundIds.Add(shiftId);
            }
            if(notFoundIds.Count>0)
                throw new FaultException<OperationResultStatus>(OperationResultStatus.Grp_Wrong_ShiftId,new BaseDefinitions.Translator().TranslateNumberToFarsi(string.Join(",",notFoundIds)));
        }
        
        private void ValidateShiftDateOverlaps(List<NewGrpShiftStandardFormat> newGrpShifts)
        {
            var lstOfGroupIds = newGrpShifts.Select(x=>x.GrpId).Distinct().ToList();
            foreach (var groupId in lstOfGroupIds)
            {
                // Despite its name, maxStart holds the earliest Start of the group's entries,
                // while maxEnd holds the latest End.
                var maxStart = new PersianDateTime(newGrpShifts.Where(x=>x.GrpId==groupId).Min(c => c.Start));
                var maxEnd = new PersianDateTime(newGrpShifts.Where(x=>x.GrpId==groupId).Max(c => c.End));
                var lst = new List<short>();
                lst.Add(groupId);
                // The lookup works by year and month, so any stored shift in those months raises
                // Oversize, even on a day the new entries do not use.
                if(FindGroupShifts(lst,maxStart.Year,maxStart.Month,maxEnd.Year,maxEnd.Month).Count>0)
                    throw new FaultException<OperationResultStatus>(OperationResultStatus.Oversize);
                var groupShifts = newGrpShifts.Where(x => x.GrpId == groupId).ToList();
                foreach (var dayOfWeek in groupShifts.Select(x=>x.IntV).Distinct().ToList())
                {
                    // Sorting by date lets the day walk below match the entries position by
                    // position.
                    var dayShifts = groupShifts.Where(x => x.IntV == dayOfWeek).OrderBy(c=>c.PersianDate).ToList();
                    // The expected range of days is derived from the IntV value itself, not from
                    // the entries' own dates.
                    var firstDate = dayOfWeek.ToFirstPersianDate();
                    var lastDate = dayOfWeek.ToLastPersianDate();
                    int index = 0;
                    for (PersianDateTime current = firstDate;
                        current <= lastDate;
                        current = current.IncrementDays(1))
                    {
                        // Each date in the day's range must match the next entry in date order; a
                        // missing, extra-early or duplicate date raises Grp_Overlap. Fewer entries
                        // than days in the range also raises Grp_Overlap.
                        if (index >= dayShifts.Count)
                            throw new FaultException<OperationResultStatus>(OperationResultStatus.Grp_Overlap);
                        var shiftDate = dayShifts[index].PersianDate;
                        if (shiftDate.StartOfTheDay() != current.StartOfTheDay())
                            throw new FaultException<OperationResultStatus>(OperationResultStatus.Grp_Overlap);
                        index += 1;
                    }
                }
            }
        }

        private static void ReviewStandardFormatList(List<NewGrpShiftStandardFormat> newGrpShifts)
        {
        }
    
    }
}
