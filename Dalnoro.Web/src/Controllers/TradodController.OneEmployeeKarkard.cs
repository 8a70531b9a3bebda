/*
 * Turns a single employee's work calculation model into display text: each day's shift title and
 * formatted date, branch and status names, and labelled summary times. The three private async
 * helpers each change the passed model in place and return nothing. GetShiftsSummaryInformation
 * loads all shift summaries once, then picks each day's times by weekday and Ramadan flag.
 * GetBranchStatusCodeInformationAsync swaps card codes for card names from the given branch cards,
 * and SaveProcedure wraps three summary times in resource templates. Each helper overwrites the
 * fields it formats, so a second run on the same model works on already formatted text.
 */
using Dalnoro.Common;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using MD.PersianDateTime;

namespace Dalnoro.Web.Controllers

{
    public partial class TradodController : BaseController
    {
        private async Task GetShiftsSummaryInformation(CalculationOneEmployeeKarkardModel calculationOneEmployeeKarkardModel)
        {
            // summary shifts
            var allShiftsSummaryInformations = await shiftService.GetAllShiftsSummaryInformationsAsync();
            // Every day entry first gets ShiftTitle reset and ShiftNumber set from Shift_No. Later
            // steps then overwrite these or leave them as they are.
            for (var i = 0; i < calculationOneEmployeeKarkardModel.DayInfo.Length; i++)
            {
                var calculationOneEmployeeKarkardDayInfoModel = calculationOneEmployeeKarkardModel.DayInfo[i];
                calculationOneEmployeeKarkardDayInfoModel.ShiftTitle = "";
                calculationOneEmployeeKarkardDayInfoModel.ShiftNumber = calculationOneEmployeeKarkardDayInfoModel.Shift_No.ToCurrentCultureNumber();
                // The match requires both Id and No to equal Shift_No. No is compared against
                // Shift_No's plain-digit text parsed back with short.Parse, not the culture-formatted
                // ShiftNumber.
                var shift = allShiftsSummaryInformations.FirstOrDefault(shiftSummary => shiftSummary.Id == calculationOneEmployeeKarkardDayInfoModel.Shift_No && shiftSummary.No == short.Parse(calculationOneEmployeeKarkardDayInfoModel.Shift_No.ToString()));
                // A holiday shows neither a shift number nor a title, even when a matching shift
                // exists. Its date is still formatted below.
                if (calculationOneEmployeeKarkardDayInfoModel.State == (short)DayState.Holiday)
                {
                    calculationOneEmployeeKarkardDayInfoModel.ShiftTitle = "";
                    calculationOneEmployeeKarkardDayInfoModel.ShiftNumber = "";
                }
                else if (shift == null)
                {
                    // When no shift matches, the day's State is looked up in the work-program
                    // status list first and then in the calendar status list. The lookup compares
                    // the State's byte value as text. A found non-blank label replaces
                    // ShiftNumber; otherwise the culture-formatted Shift_No stays.
                    var dayStatus = StaticAssets.DayStatusEmployeeWorkProgramSelectListItems.FirstOrDefault(item => item.Value == ((byte)calculationOneEmployeeKarkardDayInfoModel.State).ToString()) ??
                                    StaticAssets.DayStatusCalenSelectListItems.FirstOrDefault(item => item.Value == ((byte)calculationOneEmployeeKarkardDayInfoModel.State).ToString());
                    if (!string.IsNullOrWhiteSpace(dayStatus?.Text))
                        calculationOneEmployeeKarkardDayInfoModel.ShiftNumber = dayStatus.Text;
                    dayStatus = null;
                }
                // The parse result is ignored. Any date that doesn't end up above
                // PersianDateTime.MinValue skips all formatting, so DateFormatted and ShiftTitle
                // keep their earlier values.
                PersianDateTime.TryParse(calculationOneEmployeeKarkardDayInfoModel.Date, out var dateTime);
                if (dateTime <= PersianDateTime.MinValue)
                    continue;
                // This gives the weekday name followed by month/day in the current culture, with
                // digits converted afterwards.
                calculationOneEmployeeKarkardDayInfoModel.DateFormatted = dateTime.ToString("dddd MM/dd", Constans.CurrentCulture).ToCurrentCultureNumber();
                // Days without a matching shift, including holidays that had one cleared above,
                // still get a formatted date but no shift title.
                if (shift == null)
                    continue;
                string startTimeFormatted;
                string endTimeFormatted;
                int addedDay;
                // Thursday uses the separate "5" set of times, and every other weekday uses the
                // regular set. Within each set, the Ramadan flag chooses the Rz variants. The
                // listed cases cover all seven DayOfWeek values.
                switch (dateTime.DayOfWeek)
                {
                    // Saturday
                    case DayOfWeek.Saturday:
                    // Sunday
                    case DayOfWeek.Sunday:
                    // Monday
                    case DayOfWeek.Monday:
                    // Tuesday
                    case DayOfWeek.Tuesday:
                    // Wednesday
                    case DayOfWeek.Wednesday:
                    // Friday
                    case DayOfWeek.Friday:
                        if (calculationOneEmployeeKarkardDayInfoModel.IsRamadan)
                        {
                            startTimeFormatted = shift.StartTimeRzFormatted;
                            endTimeFormatted = shift.EndTimeRzFormatted;
                            // Only the regular non-Ramadan AddedDay is non-nullable. The other
                            // three added-day values count a missing value as 0.
                            addedDay = shift.AddedDayRz ?? 0;
                        }
                        else
                        {
                            startTimeFormatted = shift.StartTimeFormatted;
                            endTimeFormatted = shift.EndTimeFormatted;
                            addedDay = shift.AddedDay;
                        }
                        break;
                    // Thursday
                    case DayOfWeek.Thursday:
                        if (calculationOneEmployeeKarkardDayInfoModel.IsRamadan)
                        {
                            startTimeFormatted = shift.StartTime5RzFormatted;
                            endTimeFormatted = shift.EndTime5RzFormatted;
                            addedDay = shift.AddedDay5Rz ?? 0;
                        }
                        else
                        {
                            startTimeFormatted = shift.StartTime5Formatted;
                            endTimeFormatted = shift.EndTime5Formatted;
                            addedDay = shift.AddedDay5 ?? 0;
                        }
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                // For example, title "A", start "08:00" and end "16:00" give "A <From> 08:00
                // <Until> 16:00", using the resource words for From and Until.
                calculationOneEmployeeKarkardDayInfoModel.ShiftTitle = string.Join("", shift.Title, " ", Resources.From, " ", startTimeFormatted, " ", Resources.Until, " ", endTimeFormatted);
                // An end time that falls on a later day appends the count. With addedDay 1 the
                // title becomes "..., 1 <NextDay>"; with 0 or a negative value nothing is
                // appended.
                if (addedDay > 0)
                    calculationOneEmployeeKarkardDayInfoModel.ShiftTitle = string.Format("{0}, {1} {2}", calculationOneEmployeeKarkardDayInfoModel.ShiftTitle, addedDay, Resources.NextDay);
                // Digits are converted only after the added-day count is appended, so the count is
                // converted too.
                calculationOneEmployeeKarkardDayInfoModel.ShiftTitle = calculationOneEmployeeKarkardDayInfoModel.ShiftTitle.ToCurrentCultureNumber();
                shift = null;
                startTimeFormatted = null;
                endTimeFormatted = null;
                // ReSharper disable once RedundantAssignment
                dateTime = default; // clear
            }
        }

        /// <summary>
        /// Both passes look up branchCards by Card_No. They replace a code with the card's Name
        /// only when a match exists, so unmatched codes stay as they are.
        /// </summary>
        private async Task GetBranchStatusCodeInformationAsync(CalculationOneEmployeeKarkardModel calculationOneEmployeeKarkardModel, List<DtoBranchCard> branchCards)
        {
            await Task.Run(() =>
            {
                foreach (var dayInfo in calculationOneEmployeeKarkardModel.DayInfo)
                {
                    // The day's MorMamCode is matched by its Value, and the card name is assigned
                    // in its place.
                    var card = branchCards.FirstOrDefault(branchCard => branchCard.Card_No == dayInfo.MorMamCode.Value);
                    if (card != null)
                        dayInfo.MorMamCode = card.Name;
                }
                // Status information
                foreach (var calculationDataFileModel in calculationOneEmployeeKarkardModel.DataFile)
                {
                    // Status and Branch are trimmed before matching, so padded codes can still
                    // equal Card_No. A null value stays null and finds no card unless a card's
                    // Card_No is null.
                    calculationDataFileModel.Status = calculationDataFileModel.Status?.Trim();
                    calculationDataFileModel.Branch = calculationDataFileModel.Branch?.Trim();
                    var card = branchCards.FirstOrDefault(branchCard => branchCard.Card_No == calculationDataFileModel.Status);
                    if (card != null)
                        calculationDataFileModel.Status = card.Name;
                }
            });
        }

        private async Task SaveProcedure(CalculationOneEmployeeKarkardModel calculationOneEmployeeKarkardModel)
        {
            await Task.Run(() =>
            {
                // Each summary time is inserted as {0} into its resource template. The field then
                // holds the whole labelled sentence, not the bare time.
                calculationOneEmployeeKarkardModel.Mor2BhTimeFormatted = string.Format(Resources.Mor2Bh, calculationOneEmployeeKarkardModel.Mor2BhTimeFormatted);
                calculationOneEmployeeKarkardModel.Abs2NullTimeFormatted = string.Format(Resources.Abs2Null, calculationOneEmployeeKarkardModel.Abs2NullTimeFormatted);
                calculationOneEmployeeKarkardModel.Abs2MorTimeFormatted = string.Format(Resources.Abs2Mor, calculationOneEmployeeKarkardModel.Abs2MorTimeFormatted);
                // ErrorsAndFlags is cleared after the labels are built.
                calculationOneEmployeeKarkardModel.ErrorsAndFlags = null;
            });
        }
    }
}
