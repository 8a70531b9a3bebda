/*
 * Builds one shift result for each check record of an employee. It loads the employee's day info
 * for the span from the earliest to the latest check date, and the branch's card records of type
 * "Card", which supply names. For each record it first tries the day's known shift when the
 * record's times fall inside it. Otherwise it calls GetShiftInSpecificDateTime at the check time,
 * then at the ModifierNo time, and keeps a result whose status ranks above Ok. Output follows the
 * EmployeeNo grouping, in input order within each group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.SelfDto;

namespace Dalnoro.Business.Self.EntityComponent
{
    public partial class SelfDataOrganizerComponent: SelfBaseComponent
    {
        /// <summary>
        /// Expects a non-empty list, since Min and Max at the first lines throw
        /// InvalidOperationException on an empty sequence.
        /// </summary>
        public List<DtoSelfShiftAndMorInDateInfoResult> GetDailyPermitAndShiftInfo(int empNo,
            List<DtoSelfCheckShiftAndMorInDate> checkShiftAndMorInDates)
        {
            var minCheckDate = checkShiftAndMorInDates.Min(x => x.CheckDate).ToPersianDateTime();
            var maxCheckDate = checkShiftAndMorInDates.Max(x => x.CheckDate).ToPersianDateTime();
            var listGetEmployeeNo = new List<int>();
            listGetEmployeeNo.Add(empNo);
            // Only one employee number is sent, so First takes that employee's entry, and the date
            // span covers every check date so one call serves all records.
            var empInfo = GetDataOrganizerEmployeeWorkInfo(listGetEmployeeNo, minCheckDate, maxCheckDate).First();
            // With no day infos and a reported operation status, each record gets an empty result
            // and nothing else is queried. With no day infos and no status the method goes on, and
            // the null-conditional lookups below find no day info.
            if (empInfo.EmployeeDayInfos == null)
            {
                if (CollectionHelper.IsCollectionNotNullOrEmpty(empInfo.OperationStatus))
                {
                    return
                        checkShiftAndMorInDates.Select(x => new
                            DtoSelfShiftAndMorInDateInfoResult()).ToList();
                }
            }
            // Card records are read once per call, filtered to the current BranchId and card type
            // "Card", and the database context is disposed before the loop.
            var branchCardItems = new List<BranchCard>();
            using (var db = new DalnoroEntities())
            {
                using (var cardComponent = new CardComponent(db, Token))
                {
                    var predicateBranch = new ServicePredicateBuilder<BranchCard>();
                    predicateBranch.And(x => x.BranchId == BranchId);
                    var tmpListPersonal=new List<string>();
                    tmpListPersonal.Add("Card");
                    predicateBranch.And(x=>tmpListPersonal.Contains(x.CardTypeEnum));
                    branchCardItems.AddRange(cardComponent.FindItems<BranchCard>(predicateBranch));
                }
            }
            var finalResult = new List<DtoSelfShiftAndMorInDateInfoResult>();
            foreach (var tmp2 in checkShiftAndMorInDates.GroupBy(x=> x.EmployeeNo))
            {
                // Day info is matched per EmployeeNo group, so records of an employee absent from
                // the day infos go on to the per-time lookups.
                var empDayInfo = empInfo.EmployeeDayInfos?.FirstOrDefault(q=>q.EmployeeNo == tmp2.Key);
                foreach (var checkShiftAndMorInDate in tmp2)
                {
                    var item = new DtoSelfShiftAndMorInDateInfoResult();
                    item.CheckDate = checkShiftAndMorInDate.CheckDate;
                    item.CheckTime = checkShiftAndMorInDate.CheckTime;
                    item.ModifierNo = checkShiftAndMorInDate.ModifierNo;
                    item.EmployeeCard = checkShiftAndMorInDate.EmployeeCard;
                    // Name and number are filled only when a branch card's PersonnelNo equals the
                    // day info's employee number; otherwise they stay unset.
                    var empBranchCard = branchCardItems.FirstOrDefault(x => x.PersonnelNo == empDayInfo?.EmployeeNo);
                    if (empBranchCard != null)
                    {
                        item.EmployeeFullName = empBranchCard.FirstName + ' ' + empBranchCard.LastName;
                        item.EmployeeNo = empBranchCard.PersonnelNo;
                    }
                    if (empDayInfo?.Shift != null)
                    {
                        // The shortcut needs ModifierNo after the shift's EnterTime and CheckTime
                        // before its ExitTime; with EnterTime 480, ExitTime 960, ModifierNo 500
                        // and CheckTime 900 both hold, and the shift is copied directly.
                        if (empDayInfo.Shift.EnterTime < checkShiftAndMorInDate.ModifierNo &&
                            checkShiftAndMorInDate.CheckTime < empDayInfo.Shift.ExitTime)
                        {
                            var shiftInfo = new DtoSelfDataOrganizerShiftInfo();
                            shiftInfo.GroupShiftId = empDayInfo.Shift.GroupShiftId;
                            shiftInfo.ShiftCalendarId = empDayInfo.Shift.ShiftCalendarId;
                            shiftInfo.ShiftCategoryId = empDayInfo.Shift.ShiftCategoryId;
                            shiftInfo.ShiftId = empDayInfo.Shift.ShiftId;
                            shiftInfo.EnterTime = empDayInfo.Shift.EnterTime;
                            shiftInfo.ExitTime = empDayInfo.Shift.ExitTime;
                            shiftInfo.CalcDate = empDayInfo.Shift.CalcDate;
                            shiftInfo.CalcPreviousDay = empDayInfo.Shift.CalcPreviousDay;
                            shiftInfo.UnlimitedAfterShift = empDayInfo.Shift.UnlimitedAfterShift;
                            shiftInfo.UnlimitedBeforeShift = empDayInfo.Shift.UnlimitedBeforeShift;
                            shiftInfo.VerificationEnter = empDayInfo.Shift.VerificationEnter;
                            shiftInfo.VerificationExit = empDayInfo.Shift.VerificationExit;
                            shiftInfo.WeekEvent = empDayInfo.Shift.WeekEvent;
                            var sampleCalc = new DtoSelfDataOrganizerEmployeeShiftInfoInSpecificDateTime();
                            sampleCalc.ShiftId = empDayInfo.Shift.ShiftId;
                            sampleCalc.Shift = shiftInfo;
                            // The same shift object serves as both Shift and DedicateShift.
                            sampleCalc.DedicateShift = shiftInfo;
                            item.Result = sampleCalc;
                            finalResult.Add(item);
                            // continue skips the per-time lookups for this record.
                            continue;
                        }
                    }


                    // Times are minutes added to the check date, so CheckTime 450 gives 07:30 on
                    // that date. The lookup uses empNo, not the group key.
                    var empshiftInSpecificDateTime =
                        GetShiftInSpecificDateTime(empNo,
                            checkShiftAndMorInDate.CheckDate.ToPersianDateTime()
                                .Add(TimeSpan.FromMinutes(checkShiftAndMorInDate.CheckTime)));

                    // A status ranking above Ok is taken at once; otherwise the ModifierNo time is
                    // tried.
                    if (empshiftInSpecificDateTime.OperationStatus > OperationResultStatus.Ok)
                    {
                        item.Result = empshiftInSpecificDateTime;
                    }
                    else
                    {
                        var empshiftInSpecificDateTime2 =
                            GetShiftInSpecificDateTime(empNo,
                                checkShiftAndMorInDate.CheckDate.ToPersianDateTime()
                                    .Add(TimeSpan.FromMinutes(checkShiftAndMorInDate.ModifierNo)));
                        if (empshiftInSpecificDateTime2.OperationStatus > OperationResultStatus.Ok)
                        {
                            item.Result = empshiftInSpecificDateTime2;
                        }
                    }
                    // When neither lookup ranks above Ok, the check-time result is kept.
                    if (item.Result == null)
                        item.Result = empshiftInSpecificDateTime;
                    finalResult.Add(item);


                }
            }
            return finalResult;

        }
    }
}
