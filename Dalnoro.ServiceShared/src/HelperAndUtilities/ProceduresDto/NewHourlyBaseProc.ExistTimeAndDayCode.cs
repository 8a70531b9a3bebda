/*
 * Measures, in minutes, how much of a window [time1, time2] falls inside intervals built from the
 * calculation's ordered script data file items, and reports a weekday code for a day. ExistTime
 * reads items through GetScriptDataFileItem, GetFirstItem and GetLastItem and turns their start
 * times and interval minutes into intervals. It then adds up the overlap that
 * GetDayOverlappingTimesInInterval returns for each interval. GetPersianDayCode reads day data
 * only after IsIndexValid accepts the index.
 */
#region

using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

#endregion

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class NewHourlyBaseProc : CustomRoutineBase
    {
        /// <summary>
        /// A reversed window (time1 greater than time2) or zero calculation steps returns 0. With
        /// Normal status the intervals are the spans between neighbouring item start times. With
        /// any other status, only items whose card number property equals status contribute,
        /// through the first item, the last item and each neighbouring pair.
        /// </summary>
        public int ExistTime(int time1, int time2, CardNumberEnumeration status = CardNumberEnumeration.Normal)
        {
            var exist = 0;

            if (time1 <= time2)
            {
                int dayCount = CalculationStepsCount;
                if (dayCount > 0)
                {
                    if (status == CardNumberEnumeration.Normal)
                    {
                        for (var d = 0; d < dayCount; d += 1)
                        {
                            if (d < dayCount)
                            {
                                ScriptDataFile startTime = GetScriptDataFileItem(d - 1),
                                    endTime = GetScriptDataFileItem(d);
                                exist += GetDayOverlappingTimesInInterval(GetItemStartTime(startTime),
                                    GetItemStartTime(endTime), time1, time2);
                            }
                        }
                    }
                    else
                    {
                        // The bounds stay at NoneExistIntervalValue unless the item has positive
                        // interval minutes, and the check below then skips the item.
                        var uT = NoneExistIntervalValue;
                        var uS = NoneExistIntervalValue;

                        ScriptDataFile uItem = GetFirstItem();
                        if (uItem != null)
                        {
                            if (GetItemCardNumberProperty(uItem) == status)
                            {
                                if (GetItemTimeIntervalMinutes(uItem) > 0)
                                {
                                    // The first item's interval reaches back from its start time,
                                    // so start 480 with 30 minutes gives [450, 480].
                                    uT = GetItemStartTime(uItem) - GetItemTimeIntervalMinutes(uItem);
                                    uS = GetItemStartTime(uItem);
                                }

                                if (uT > NoneExistIntervalValue && uS > NoneExistIntervalValue)
                                {
                                    exist += GetDayOverlappingTimesInInterval(uT, uS, time1, time2);
                                }
                            }
                        }

                        if (dayCount > 1)
                        {
                            // The bounds are reset so values from the first item are not reused.
                            // The last item's interval runs forward from its start, so start 1020
                            // with 45 minutes gives [1020, 1065].
                            uT = NoneExistIntervalValue;
                            uS = NoneExistIntervalValue;
                            ScriptDataFile surItem = GetLastItem();
                            if (surItem != null)
                            {
                                if (GetItemCardNumberProperty(surItem) == status)
                                {
                                    if (GetItemTimeIntervalMinutes(surItem) > 0)
                                    {
                                        uT = GetItemStartTime(surItem);
                                        uS = GetItemStartTime(surItem) + GetItemTimeIntervalMinutes(surItem);
                                    }

                                    if (uT > NoneExistIntervalValue &&
                                        uS > NoneExistIntervalValue)
                                    {
                                        exist += GetDayOverlappingTimesInInterval(uT, uS, time1, time2);
                                    }
                                }
                            }
                        }

                        // Each matching item except the last is paired with the next one, and both
                        // branches set uT and uS, so no sentinel check is needed. With minutes,
                        // starts of 600 and 720 and 60 minutes pass 720 and 660 to
                        // GetIntervalEndTime.
                        for (var d = 0; d < dayCount - 1; d += 1)
                        {
                            ScriptDataFile tdItem = GetScriptDataFileItem(d);
                            ScriptDataFile nextItem = GetScriptDataFileItem(d + 1);
                            if (d < dayCount && (d + 1) < dayCount)
                            {
                                if (GetItemCardNumberProperty(tdItem) == status)
                                {
                                    if (GetItemTimeIntervalMinutes(tdItem) > 0)
                                    {
                                        uT = GetItemStartTime(tdItem);
                                        uS = GetIntervalEndTime(GetItemStartTime(nextItem),
                                            GetItemStartTime(tdItem) + GetItemTimeIntervalMinutes(tdItem));
                                    }
                                    else
                                    {
                                        // Without minutes the span simply reaches the next item's
                                        // start time.
                                        uT = GetItemStartTime(tdItem);
                                        uS = GetItemStartTime(nextItem);
                                    }

                                    exist += GetDayOverlappingTimesInInterval(uT, uS, time1, time2);
                                }
                            }
                        }
                    }
                }
            }

            return exist;
        }

        /// <summary>
        /// Casts the integer straight to CardNumberEnumeration and delegates, so the default 0 is
        /// cast like any other value.
        /// </summary>
        public int ExistTime(int time1, int time2, int status = 0)
        {
            return ExistTime(time1, time2, (CardNumberEnumeration)status);
        }

        public bool IsIndexValid(int dayIndex)
        {
            // True only when dayIndex is inside the day related data list and that entry's Flag
            // passes OK or Shart. The bounds test comes first, so the && operators stop the lookup
            // from ever seeing an out of range index.
            return dayIndex >= 0 &&
                   dayIndex <
                   employeeWorkData.NewCalculationHourlyDayRelatedDataInIntervalsData.Count &&
                   (OK(GetDayRelatedDataInInterval(dayIndex).Flag) ||
                    Shart(GetDayRelatedDataInInterval(dayIndex).Flag))
                ? true
                : false;
        }

        /// <summary>
        /// Takes the weekday of the day's Int_Cur_End_Date and maps it with GetDayOfWeekCode; an
        /// invalid index yields 0.
        /// </summary>
        private byte GetPersianDayCode(int dayIndex)
        {
            if (IsIndexValid(dayIndex))
            {
                NewCalculationHourlyDayRelatedDataInInterval dayData =
                    GetDayRelatedDataInInterval(dayIndex);
                PersianDateTime today = dayData.Int_Cur_End_Date;

                return GetDayOfWeekCode(today.DayOfWeek);
            }


            return 0;
        }

        /// <summary>
        /// Weekday code for AmaliatDayIndex, or 0 if IsIndexValid rejects that index.
        /// </summary>
        public byte A_Shanb_No()
        {
            return GetPersianDayCode(AmaliatDayIndex);
        }
    }
}
