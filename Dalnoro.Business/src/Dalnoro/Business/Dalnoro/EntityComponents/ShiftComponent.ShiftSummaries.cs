/*
 * Converts cached shift records into summary objects for one chosen day type. The static method
 * walks the list in order, copies each shift's identity fields, then takes the start, end and
 * length values that belong to the given day type. It keeps no state between calls.
 */
using System.Collections.Generic;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class ShiftComponent:BaseComponent
    {
        /// <summary>
        /// The output has the same count and order as the input list, so an empty list gives an
        /// empty result. A null list throws when the loop enumerates it.
        /// </summary>
        internal static List<WorkDataShiftInfoSummary> BuildShiftSummaries(List<ShiftCache> shiftCache,DayTypeEnumeration dayType)
        {
            var retList=new List<WorkDataShiftInfoSummary>();
            foreach (var shift in shiftCache)
            {
                var dto=new WorkDataShiftInfoSummary();
                dto.ShiftId = shift.ShiftId;
                dto.ShiftCode = shift.ShiftCode;
                dto.ShiftName = shift.ShiftName;

                // A day type outside these four cases leaves the time and length fields at their
                // defaults, so that entry carries only id, code and name.
                switch (dayType)
                {
                    case DayTypeEnumeration.WorkDay:
                        dto.StartHour = shift.WorkDayStart;
                        dto.StartMinute = shift.WorkDayStart;
                        dto.EndHour = shift.WorkDayEnd;
                        dto.EndMinute = shift.WorkDayEnd;
                        // The length is copied as stored in the cache, not worked out from start
                        // and end.
                        dto.WorkDayLength = shift.WorkDayLength;
                        break;
                    case DayTypeEnumeration.AccountingWorkDay:
                        dto.StartHour = shift.AccountingDayStart;
                        dto.StartMinute = shift.AccountingDayStart;
                        dto.EndHour = shift.AccountingDayEnd;
                        dto.EndMinute = shift.AccountingDayEnd;
                        dto.WorkDayLength = shift.AccountingDayLength;
                        break;
                    case DayTypeEnumeration.PreHoliday:
                        dto.StartHour = shift.PreHolidayStart;
                        dto.StartMinute = shift.PreHolidayStart;
                        dto.EndHour = shift.PreHolidayEnd;
                        dto.EndMinute = shift.PreHolidayEnd;
                        dto.WorkDayLength = shift.PreHolidayLength;

                        break;

                    case DayTypeEnumeration.PostHoliday:
                        dto.StartHour = shift.PostHolidayStart;
                        dto.StartMinute = shift.PostHolidayStart;
                        dto.EndHour = shift.PostHolidayEnd;
                        dto.EndMinute = shift.PostHolidayEnd;
                        dto.WorkDayLength = shift.PostHolidayLength;
                        break;
                }              
                // Every shift is added, including one that matched no case above.
                retList.Add(dto);
            }
            return retList;
        }

       
    }
}
