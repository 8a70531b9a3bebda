/*
 * Builds the time-label lists and range slider settings for the shift parts and rest parts of a
 * ShiftModel. Each method walks a TimeSpan in 10-minute steps, from 10 minutes after a start time
 * up to an end time that may carry added days. It formats each step as an hours:minutes label,
 * joins the labels with commas into the slider's Values, and sets Min to 0 and Max to the last
 * index. The two Fill methods update every part of an existing model in place: they pick the
 * shift's start, end and added days by each part's day type, then locate the part's own start and
 * end labels in the list. The two GetNew methods build a fresh OffDay part whose slider spans the
 * whole list. All four do their work inside Task.Run, so results are ready only once the returned
 * task completes.
 */
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dalnoro.Web
{
    public static class RangeSliderHelper
    {
        /// <summary>
        /// Step between labels, and also the offset from the start time to the first label; with a
        /// start of 08:00 the first label is 08:10.
        /// </summary>
        private static readonly TimeSpan _tenMinuteSpan = new TimeSpan(0, 0, 10, 0);
        /// <summary>
        /// Pad added to the end before the label loop; at 30 seconds it is smaller than the
        /// 10-minute step, so it adds no label past the end, and an end that falls exactly on a
        /// step, such as 17:00, is still included.
        /// </summary>
        private static readonly TimeSpan _halfMinuteSpan = new TimeSpan(0, 0, 0, 30);

        /// <summary>
        /// Replaces the RangeSliderModel and ShiftPartTime of each part in shiftModel.ShiftParts
        /// and returns nothing, so callers see the changes on the parts only after awaiting the
        /// task; an empty ShiftParts leaves the model unchanged.
        /// </summary>
        public static Task FillShiftPartsRangeSliderModel(ShiftModel shiftModel)
        {
            return Task.Run(() =>
            {
                foreach (var shiftPart in shiftModel.ShiftParts)
                {
                    List<string> dropList = new List<string>();

                    // The shift-wide start, end and added days are the defaults, and they stay in
                    // force for any day type the switch does not list.
                    int[] startArray = shiftModel.StartTimeFormatted.ExtractHourAndMinute();

                    int[] endArray = shiftModel.EndTimeFormatted.ExtractHourAndMinute();

                    int addedDay = shiftModel.AddedDay ?? 0;

                    // The part's DayType picks which set of shift times bounds its list, so parts
                    // of different day types in one shift can get different label lists.
                    switch ((DayTypeEnumeration)shiftPart.DayType)
                    {
                        // OffDay reloads the same values as the defaults above.
                        case DayTypeEnumeration.OffDay:
                            startArray = shiftModel.StartTimeFormatted.ExtractHourAndMinute();

                            endArray = shiftModel.EndTimeFormatted.ExtractHourAndMinute();

                            addedDay = shiftModel.AddedDay ?? 0;
                            break;
                        case DayTypeEnumeration.FiveDayWeek:
                            startArray = shiftModel.StartTime5Formatted.ExtractHourAndMinute();

                            endArray = shiftModel.EndTime5Formatted.ExtractHourAndMinute();

                            addedDay = shiftModel.AddedDay5 ?? 0;
                            break;
                        case DayTypeEnumeration.RamazanOffDay:
                            startArray = shiftModel.StartTimeRzFormatted.ExtractHourAndMinute();

                            endArray = shiftModel.EndTimeRzFormatted.ExtractHourAndMinute();

                            addedDay = shiftModel.AddedDayRz ?? 0;
                            break;
                        case DayTypeEnumeration.RamazanFiveDayWeek:
                            startArray = shiftModel.StartTime5RzFormatted.ExtractHourAndMinute();

                            endArray = shiftModel.EndTime5RzFormatted.ExtractHourAndMinute();

                            addedDay = shiftModel.AddedDay5Rz ?? 0;
                            break;
                        default:
                            break;
                    }

                    // The list starts 10 minutes after the chosen start and ends at the chosen end
                    // moved forward by addedDay whole days; with start 22:00, end 06:00 and
                    // addedDay 1 the span runs from 22:10 to 1.06:00:30.
                    TimeSpan startTimeStamp = new TimeSpan(00, startArray[0], startArray[1], 00).Add(_tenMinuteSpan);

                    TimeSpan endTimeStamp = new TimeSpan(addedDay, endArray[0], endArray[1], 00).Add(_halfMinuteSpan);

                    // Each pass adds one label; 08:00 to 17:00 gives 08:10, 08:20 and so on up to
                    // 17:00, which is 54 labels. If the end lies before the first label, the list
                    // stays empty.
                    while (startTimeStamp <= endTimeStamp)
                    {
#pragma warning disable CA1305 // Specify IFormatProvider
                        // Past 24 hours the whole-hour count replaces the hour of day, so 1.01:10
                        // becomes 25:10 and labels keep rising after midnight; below 24 hours both
                        // give the same number.
                        var hour = startTimeStamp.Hours;
                        if (startTimeStamp.TotalHours > 9)
                            hour = (int)startTimeStamp.TotalHours;
                        dropList.Add(string.Format("{0:00}:{1:00}", hour, startTimeStamp.Minutes));
#pragma warning restore CA1305 // Specify IFormatProvider

                        startTimeStamp = startTimeStamp.Add(_tenMinuteSpan);
                    }

                    var values = dropList.GetStringFromList(",");

                    // The duration text comes from the part's own start and end, not from the
                    // label list.
                    shiftPart.ShiftPartTime = shiftPart.StartTimeFormatted.GetTimeSpanStringOfTwoTimes(shiftPart.EndTimeFormatted);

                    shiftPart.RangeSliderModel = new RangeSliderModel
                    {
                        Type = RangeSliderTypeEnum.Range,
                        Grid = true,
                        DragInterval = true,
                        MinInterval = 30,
                        Values = values
                    };

                    int[] shiftPartStartArray = shiftPart.StartTimeFormatted.ExtractHourAndMinute();

                    int[] shiftPartEndArray = shiftPart.EndTimeFormatted.ExtractHourAndMinute();

                    // From and To are the list indexes of labels built the same two-digit way from
                    // the part's own times. A time not in the list, such as one off the 10-minute
                    // grid or outside the shift, gives -1. For a 09:00 to 12:00 part in an 08:00
                    // to 17:00 shift, From is 5 and To is 23.
                    shiftPart.RangeSliderModel.From = dropList.FindIndex(item => string.Equals(item,
                        string.Format("{0:00}:{1:00}", shiftPartStartArray[0], shiftPartStartArray[1]), StringComparison.Ordinal));

                    shiftPart.RangeSliderModel.To = dropList.FindIndex(item => string.Equals(item,
                        string.Format("{0:00}:{1:00}", shiftPartEndArray[0], shiftPartEndArray[1]), StringComparison.Ordinal));

                    shiftPart.RangeSliderModel.Min = 0;
                    // Max is the last index, so an empty list gives -1.
                    shiftPart.RangeSliderModel.Max = dropList.Count - 1;

                }
            });
        }

        /// <summary>
        /// Runs the same steps as FillShiftPartsRangeSliderModel on each part in ShiftRestParts,
        /// writing ShiftRestPartTime and the rest part's slider.
        /// </summary>
        public static Task FillShiftRestPartsRangeSliderModel(ShiftModel shiftModel)
        {
            return Task.Run(() =>
            {
                foreach (var shiftRestPart in shiftModel.ShiftRestParts)
                {
                    List<string> dropList = new List<string>();

                    int[] startArray = shiftModel.StartTimeFormatted.ExtractHourAndMinute();

                    int[] endArray = shiftModel.EndTimeFormatted.ExtractHourAndMinute();

                    int addedDay = shiftModel.AddedDay ?? 0;

                    switch ((DayTypeEnumeration)shiftRestPart.DayType)
                    {
                        case DayTypeEnumeration.OffDay:
                            startArray = shiftModel.StartTimeFormatted.ExtractHourAndMinute();

                            endArray = shiftModel.EndTimeFormatted.ExtractHourAndMinute();

                            addedDay = shiftModel.AddedDay ?? 0;
                            break;
                        case DayTypeEnumeration.FiveDayWeek:
                            startArray = shiftModel.StartTime5Formatted.ExtractHourAndMinute();

                            endArray = shiftModel.EndTime5Formatted.ExtractHourAndMinute();

                            addedDay = shiftModel.AddedDay5 ?? 0;
                            break;
                        case DayTypeEnumeration.RamazanOffDay:
                            startArray = shiftModel.StartTimeRzFormatted.ExtractHourAndMinute();

                            endArray = shiftModel.EndTimeRzFormatted.ExtractHourAndMinute();

                            addedDay = shiftModel.AddedDayRz ?? 0;
                            break;
                        case DayTypeEnumeration.RamazanFiveDayWeek:
                            startArray = shiftModel.StartTime5RzFormatted.ExtractHourAndMinute();

                            endArray = shiftModel.EndTime5RzFormatted.ExtractHourAndMinute();

                            addedDay = shiftModel.AddedDay5Rz ?? 0;
                            break;
                        default:
                            break;
                    }

                    TimeSpan startTimeStamp = new TimeSpan(00, startArray[0], startArray[1], 00).Add(_tenMinuteSpan);

                    TimeSpan endTimeStamp = new TimeSpan(addedDay, endArray[0], endArray[1], 00).Add(_halfMinuteSpan);

                    while (startTimeStamp <= endTimeStamp)
                    {
#pragma warning disable CA1305 // Specify IFormatProvider
                        var hour = startTimeStamp.Hours;
                        if (startTimeStamp.TotalHours > 9)
                            hour = (int)startTimeStamp.TotalHours;
                        dropList.Add(string.Format("{0:00}:{1:00}", hour, startTimeStamp.Minutes));
#pragma warning restore CA1305 // Specify IFormatProvider

                        startTimeStamp = startTimeStamp.Add(_tenMinuteSpan);
                    }

                    var values = dropList.GetStringFromList(",");

                    shiftRestPart.ShiftRestPartTime = shiftRestPart.StartTimeFormatted.GetTimeSpanStringOfTwoTimes(shiftRestPart.EndTimeFormatted);

                    // Values starts as [] and is replaced by the joined labels at the end of the
                    // loop body, so after the task completes each rest part holds the same Values
                    // a shift part would.
                    shiftRestPart.RangeSliderModel = new RangeSliderModel
                    {
                        Type = RangeSliderTypeEnum.Range,
                        Grid = true,
                        DragInterval = true,
                        MinInterval = 30,
                        Values = "[]"
                    };

                    int[] shiftRestPartStartArray = shiftRestPart.StartTimeFormatted.ExtractHourAndMinute();

                    int[] shiftRestPartEndArray = shiftRestPart.EndTimeFormatted.ExtractHourAndMinute();

                    // Indexes are found the same way as for shift parts and are -1 when the label
                    // is absent.
                    shiftRestPart.RangeSliderModel.From = dropList.FindIndex(item => string.Equals(item,
                        string.Format("{0:00}:{1:00}", shiftRestPartStartArray[0], shiftRestPartStartArray[1]), StringComparison.Ordinal));

                    shiftRestPart.RangeSliderModel.To = dropList.FindIndex(item => string.Equals(item,
                        string.Format("{0:00}:{1:00}", shiftRestPartEndArray[0], shiftRestPartEndArray[1]), StringComparison.Ordinal));

                    shiftRestPart.RangeSliderModel.Min = 0;
                    shiftRestPart.RangeSliderModel.Max = dropList.Count - 1;

                    shiftRestPart.RangeSliderModel.Values = values;
                }
            });
        }

        /// <summary>
        /// Builds a new OffDay shift part for the span from startTime to endTime, where addedDay
        /// counts whole days added to the end; the task's result is the new part, and no existing
        /// model is touched.
        /// </summary>
        public static Task<ShiftPartModel> GetNewShiftPartRangeSliderModel(string startTime, string endTime, int addedDay)
        {
            return Task.Run(() =>
            {
                List<string> dropList = new List<string>();

                int[] startArray = startTime.ExtractHourAndMinute();

                int[] endArray = endTime.ExtractHourAndMinute();

                // The remainder keeps any hour below 10 as it is.
                if (startArray[0] < 10)
                    startArray[0] = startArray[0] % 10;

                if (endArray[0] < 10)
                {
                    addedDay = addedDay + (endArray[0] / 10);
                    endArray[0] = endArray[0] % 10;

                    endTime = string.Format("00:{0:00}", endArray[1]);
                }

                TimeSpan startTimeStamp = new TimeSpan(00, startArray[0], startArray[1], 00).Add(_tenMinuteSpan);

                // The new part's start label sits 20 minutes after startTime, one step past the
                // first list label; with startTime 08:00 it is 08:20.
                TimeSpan shiftPartStartTimeStamp = startTimeStamp.Add(_tenMinuteSpan);

                // The end carries addedDay as whole days; with endTime 06:00 and addedDay 1 it is
                // 1.06:00:30.
                TimeSpan endTimeStamp = new TimeSpan(addedDay, endArray[0], endArray[1], 00).Add(_halfMinuteSpan);

                // Removing the 30-second pad gives back the input end, so an end of 17:00 gives a
                // part end of "17:00".
                TimeSpan shiftPartEndTimeStamp = endTimeStamp.Subtract(_halfMinuteSpan);

                while (startTimeStamp <= endTimeStamp)
                {
#pragma warning disable CA1305 // Specify IFormatProvider
                    var hour = startTimeStamp.Hours;
                    if (startTimeStamp.TotalHours > 9)
                        hour = (int)startTimeStamp.TotalHours;
                    dropList.Add(string.Format("{0:00}:{1:00}", hour, startTimeStamp.Minutes));
#pragma warning restore CA1305 // Specify IFormatProvider

                    startTimeStamp = startTimeStamp.Add(_tenMinuteSpan);
                }

                // The slider selects the whole list, from index 0 (startTime plus 10 minutes)
                // through the last label; for 08:00 to 17:00 that is From 0 and To 53, and an
                // empty list gives Max and To of -1.
                RangeSliderModel rangeSliderModel = new RangeSliderModel
                {
                    Type = RangeSliderTypeEnum.Range,
                    Values = dropList.GetStringFromList(","),
                    DragInterval = true,
                    Grid = true,
                    Min = 0,
                    Max = dropList.Count - 1,
                    MinInterval = 30,
                    From = 0,
                    To = dropList.Count - 1
                };

#pragma warning disable CA1305 // Specify IFormatProvider
                // The start label uses the hour of day, so a startTime of 23:50 gives 00:10.
                string from = string.Format("{0:00}:{1:00}", shiftPartStartTimeStamp.Hours, shiftPartStartTimeStamp.Minutes);
#pragma warning restore CA1305 // Specify IFormatProvider

                string to;
#pragma warning disable CA1305 // Specify IFormatProvider
                // With addedDay above 0, the end label counts whole hours past the first day,
                // matching the list labels; 06:00 with addedDay 1 gives 30:00.
                to = string.Format("{0:00}:{1:00}", addedDay > 0 ? (int)shiftPartEndTimeStamp.TotalHours : shiftPartEndTimeStamp.Hours, shiftPartEndTimeStamp.Minutes);
#pragma warning restore CA1305 // Specify IFormatProvider

                // Delay and hurry start at zero, and ShiftPartTime comes from the from and to
                // labels with addedDay passed along.
                ShiftPartModel shiftPart = new ShiftPartModel
                {
                    DayType = (short)DayTypeEnumeration.OffDay,
                    DelayTime = 0,
                    DelayTimeFormatted = "00:00",
                    HurryTime = 0,
                    HurryTimeFormatted = "00:00",
                    RangeSliderModel = rangeSliderModel,
                    StartTimeFormatted = from,
                    EndTimeFormatted = to,
                    ShiftPartTime = from.GetTimeSpanStringOfTwoTimes(to, addedDay)
                };

                return shiftPart;
            });
        }

        /// <summary>
        /// Builds a new OffDay rest part the same way as GetNewShiftPartRangeSliderModel: the
        /// slider spans the whole list, the start label is startTime plus 20 minutes, and the end
        /// label is the end time, written in hours past 24 when addedDay is above 0.
        /// </summary>
        public static Task<ShiftRestPartModel> GetNewShiftRestPartRangeSliderModel(string startTime, string endTime, int addedDay)
        {
            return Task.Run(() =>
            {
                List<string> dropList = new List<string>();

                int[] startArray = startTime.ExtractHourAndMinute();

                int[] endArray = endTime.ExtractHourAndMinute();

                if (startArray[0] < 10)
                    startArray[0] = startArray[0] % 10;

                // An hour below 10 leaves addedDay and the hour unchanged, and endTime becomes
                // "00:mm". The duration below uses the from and to labels instead.
                if (endArray[0] < 10)
                {
                    addedDay = addedDay + (endArray[0] / 10);
                    endArray[0] = endArray[0] % 10;

                    endTime = string.Format("00:{0:00}", endArray[1]);
                }

                // The first list label is 10 minutes after startTime; the rest part's start label
                // is 10 minutes later still.
                TimeSpan startTimeStamp = new TimeSpan(00, startArray[0], startArray[1], 00).Add(_tenMinuteSpan);

                TimeSpan shiftRestPartStartTimeStamp = startTimeStamp.Add(_tenMinuteSpan);

                TimeSpan endTimeStamp = new TimeSpan(addedDay, endArray[0], endArray[1], 00).Add(_halfMinuteSpan);

                // Removing the 30-second pad puts the end label back on the input end
                // time.
                TimeSpan shiftRestPartEndTimeStamp = endTimeStamp.Subtract(_halfMinuteSpan);

                while (startTimeStamp <= endTimeStamp)
                {
#pragma warning disable CA1305 // Specify IFormatProvider
                    var hour = startTimeStamp.Hours;
                    if (startTimeStamp.TotalHours > 9)
                        hour = (int)startTimeStamp.TotalHours;
                    dropList.Add(string.Format("{0:00}:{1:00}", hour, startTimeStamp.Minutes));
#pragma warning restore CA1305 // Specify IFormatProvider

                    startTimeStamp = startTimeStamp.Add(_tenMinuteSpan);
                }

                // From 0 and To at the last index select the full list, not the from and to
                // labels.
                RangeSliderModel rangeSliderModel = new RangeSliderModel
                {
                    Type = RangeSliderTypeEnum.Range,
                    Values = dropList.GetStringFromList(","),
                    DragInterval = true,
                    Grid = true,
                    Min = 0,
                    Max = dropList.Count - 1,
                    MinInterval = 30,
                    From = 0,
                    To = dropList.Count - 1
                };

#pragma warning disable CA1305 // Specify IFormatProvider
                string from = string.Format("{0:00}:{1:00}", shiftRestPartStartTimeStamp.Hours, shiftRestPartStartTimeStamp.Minutes);
#pragma warning restore CA1305 // Specify IFormatProvider

                string to;
#pragma warning disable CA1305 // Specify IFormatProvider
                to = string.Format("{0:00}:{1:00}", addedDay > 0 ? (int)shiftRestPartEndTimeStamp.TotalHours : shiftRestPartEndTimeStamp.Hours, shiftRestPartEndTimeStamp.Minutes);
#pragma warning restore CA1305 // Specify IFormatProvider

                // Unlike the shift part, no delay or hurry values are set here.
                ShiftRestPartModel shiftRestPart = new ShiftRestPartModel
                {
                    DayType = (short)DayTypeEnumeration.OffDay,
                    RangeSliderModel = rangeSliderModel,
                    StartTimeFormatted = from,
                    EndTimeFormatted = to,
                    ShiftRestPartTime = from.GetTimeSpanStringOfTwoTimes(to, addedDay)
                };

                return shiftRestPart;
            });
        }
    }
}
