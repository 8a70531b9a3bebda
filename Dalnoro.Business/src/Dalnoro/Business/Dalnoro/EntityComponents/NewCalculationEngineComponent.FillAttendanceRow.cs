/*
 * Fills one attendance DataRow with a single employee's computed results for one day segment. It
 * takes that day's computed data and its final daily parameters, then writes the key, date, shift,
 * flag and day-state columns. Next it copies a bounded number of computed punches into numbered
 * Date/Time/Status/Modify columns. Last, it sets a value in the column named after each given
 * branch card. The row passed in is changed in place and is also the return value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Data;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using MD.PersianDateTime;
using Dalnoro.ServiceShared.Dto;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using LinqKit;
using System.Data;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Business.Shared.Components;
using Dalnoro.CustomRoutine;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewCalculationEngineComponent : NewBaseComponent
    {
        /// <summary>
        /// The row's table must already hold every column written here: EmpColKeyNameStr, Date,
        /// Shift_No, MorMam, Flags, IsRamezan, DayState, the numbered punch columns and one
        /// "CardNumber{n}" column per card, since setting a missing column by name throws.
        /// </summary>
        private static DataRow FillAttendanceRow(DataRow dr, NewCalculationEmployeeWorkData e, int seg,List<NewBranchCard> cards, int maxCardCountToProcess,string EmpColKeyNameStr)
        {
            int? Shift_No = null;
            DataRow dtr = dr;
            var errorsAndFlags = CollectErrorsAndFlags(e);
            var component = e.GetDayRelatedData(seg);
            // Falls back to an empty parameter set, so the card switch below can read parameter
            // card numbers without a null check.
            var param = component.GetEmployeeDailyWorkParameterFinal() ?? NewCalculationEmployeeDailyWorkData.GetEmptyDailyWorkParam();
            var dayStatus = GetDayStatusNullable(component);
            // A missing day status stays null, so Shift_No is written as null rather than as a
            // default number.
            Shift_No = dayStatus == null ? (int?)null : (int)dayStatus.Value;
            int? MorMam1 = null;
            if (component.DayKind != null)
                MorMam1 = (int)component.DayKind;
            string flags = string.Empty;
            // Flags become a comma-separated list of integer values, with the collected errors and
            // flags first, then the day's process flags.
            if (errorsAndFlags.Any())
            {
                flags = string.Join(",", errorsAndFlags.Select(x => (int)x).ToArray());
            }
            var flags1 = component.ProcessFlags;
            if (flags1 != null)
            {
                // The length check adds a comma only when earlier entries exist. For example,
                // errors {3,5} and process flags {12} give "3,5,12", while process flags {12}
                // alone give "12".
                if (flags1.Any())
                    flags = (flags.Length > 0 ? flags + "," : flags) + string.Join(",", flags1.Select(x => (int)x).ToArray());
            }
            dtr[EmpColKeyNameStr] = e.GetEmployeeKeyValueFromEmployeeWorkData();
            dtr["Date"] = component.CurrentDate.ToPersianDateTime();
            dtr["Shift_No"] = Shift_No;
            dtr["MorMam"] = MorMam1;
            dtr["Flags"] = flags;
            dtr["IsRamezan"] = component.IsRamezan;
            dtr["DayState"] = (byte)GetCalculationDayState(component);
            // Columns are written only while i is below both the computed branch count and
            // Global.MaxCardCountToProcess. With maxCardCountToProcess 8 and three computed
            // branches, only indexes 0 to 2 are set, and columns 3 to 7 keep their earlier values.
            for (int i = 0; i < maxCardCountToProcess; i++)
            {
                if (i < component.ComputedBranches.Count && i < Global.MaxCardCountToProcess)
                {
                    dtr["Date" + i.ToString()] = component.ComputedBranches[i].Date;
                    dtr["Time" + i.ToString()] = component.ComputedBranches[i].Time;
                    dtr["Status" + i.ToString()] = (short)component.ComputedBranches[i].Status;
                    dtr["Modify" + i.ToString()] = component.ComputedBranches[i].Modify;
                }
            }


            foreach (var item in cards)
            {
                string fieldStr = "CardNumber{0}";

                // Each card's column name comes from its number, so card 7 writes "CardNumber7".
                var fieldName = string.Format(fieldStr, item.CardNumber);
                // The IgnoreGate process flag overrides every card and writes NoCardNumber, so the
                // switch never runs for that day.
                if (component.HasThisProcessFlag(CalculationProcessFlags.IgnoreGate))
                {
                    dtr[fieldName] = (int)CardNumberEnumeration.NoCardNumber;
                    continue;
                }
                // A card number that matches none of these cases leaves its column unchanged. In
                // each case, a confirmed shift gets a fixed confirmed value, and an unconfirmed
                // one gets the matching card number from the daily parameters.
                switch ((CardNumberEnumeration)item.CardNumber)
                {
                    case CardNumberEnumeration.MinusCard:
                        if(component.ShiftIsConfirmed)
                            dtr[fieldName] = (int)CardNumberEnumeration.ConfirmedMinusCard;
                        else
                            dtr[fieldName] = (int)param.MinusCardNumber;
                        break;
                    // The middle-of-day, intra-day permission and intra-day work cards all become
                    // ConfirmedMOV once the shift is confirmed. Only their unconfirmed parameter
                    // sources differ.
                    case CardNumberEnumeration.DailyMiddleMandatoryCard:
                        if (component.ShiftIsConfirmed)
                            dtr[fieldName] = (int)CardNumberEnumeration.ConfirmedMOV;
                        else
                            dtr[fieldName] = (int)param.BreakFromDayCardNumber;
                        break;
                    case CardNumberEnumeration.IntraDayPermissionCard:
                        if (component.ShiftIsConfirmed)
                            dtr[fieldName] = (int)CardNumberEnumeration.ConfirmedMOV;
                        else
                            dtr[fieldName] = (int)param.BreakFromShift1CardNumber;
                        break;
                    case CardNumberEnumeration.IntradayWorkCard:
                        if (component.ShiftIsConfirmed)
                            dtr[fieldName] = (int)CardNumberEnumeration.ConfirmedMOV;
                        else
                            dtr[fieldName] = (int)param.BreakFromShift2CardNumber;
                        break;
                    // The nightly card is the only one mapped to ConfirmedMOK when the shift is
                    // confirmed.
                    case CardNumberEnumeration.NightlyMandatoryCard:
                        if (component.ShiftIsConfirmed)
                            dtr[fieldName] = (int)CardNumberEnumeration.ConfirmedMOK;
                        else
                            dtr[fieldName] = (int)param.BreakFromShift3CardNumber;
                        break;
                    // Every weekday card becomes WeeklyFixedOffDay on a confirmed shift. Otherwise
                    // it takes that weekday's own card number from the parameters.
                    case CardNumberEnumeration.Monday:
                        if (component.ShiftIsConfirmed)
                            dtr[fieldName] = (int)CardNumberEnumeration.WeeklyFixedOffDay;
                        else
                            dtr[fieldName] = (int)param.MondayCardNumber;
                        break;
                    case CardNumberEnumeration.Tuesday:
                        if (component.ShiftIsConfirmed)
                            dtr[fieldName] = (int)CardNumberEnumeration.WeeklyFixedOffDay;
                        else
                            dtr[fieldName] = (int)param.TuesdayCardNumber;
                        break;
                    case CardNumberEnumeration.Wednesday:
                        if (component.ShiftIsConfirmed)
                            dtr[fieldName] = (int)CardNumberEnumeration.WeeklyFixedOffDay;
                        else
                            dtr[fieldName] = (int)param.WednesdayCardNumber;
                        break;
                    case CardNumberEnumeration.Thursday:
                        if (component.ShiftIsConfirmed)
                            dtr[fieldName] = (int)CardNumberEnumeration.WeeklyFixedOffDay;
                        else
                            dtr[fieldName] = (int)param.ThursdayCardNumber;
                        break;
                    case CardNumberEnumeration.Friday:
                        if (component.ShiftIsConfirmed)
                            dtr[fieldName] = (int)CardNumberEnumeration.WeeklyFixedOffDay;
                        else
                            dtr[fieldName] = (int)param.FridayCardNumber;
                        break;
                    case CardNumberEnumeration.Saturday:
                        if (component.ShiftIsConfirmed)
                            dtr[fieldName] = (int)CardNumberEnumeration.WeeklyFixedOffDay;
                        else
                            dtr[fieldName] = (int)param.SaturdayCardNumber;
                        break;
                    case CardNumberEnumeration.Sunday:
                        if (component.ShiftIsConfirmed)
                            dtr[fieldName] = (int)CardNumberEnumeration.WeeklyFixedOffDay;
                        else
                            dtr[fieldName] = (int)param.SundayCardNumber;
                        break;
                }
            }

            // This is the same instance as dr, so the caller's row already holds these values.
            return dtr;
        }
    }
}
