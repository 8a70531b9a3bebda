/*
 * Validates shift rows employee by employee and throws an InputParameterValidationException on the
 * first problem found. For each Emp_Code it first queries FilterShifts over the month range its
 * dates cover, then, year by year, requires the sorted dates to run day after day with no missing
 * day.
 */
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Data;
using Dalnoro.ServiceShared;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Framework.BusinessBase;
using Singletons;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class GroupComponent : BaseComponent
    {
        private void ValidateShiftOverlaps(List<GrpShiftStandardFormat> shifts)
        {
            foreach (var emp in shifts.Select(s => s.Emp_Code).Distinct().ToList())
            {
                // Despite the names, MaxDate holds the employee's earliest Grp_Date and MinDate
                // the latest, so the filter below matches group rows from the earliest year and
                // month through the latest.
                var shiftGroup = new { Emp_Code = emp, MaxDate = new PersianDateTime(shifts.Where(x => x.Emp_Code == emp).Min(x => x.Grp_Date)), MinDate = new PersianDateTime(shifts.Where(x => x.Emp_Code == emp).Max(x => x.Grp_Date)) };

                // بررسی اینکه آیا شیفت ها در دیتابیس مشخص هستند یا خیر
                if (CollectionHelper.IsCollectionNotNullOrEmpty(FilterShifts(row => row.Grp_No == shiftGroup.Emp_Code && (row.Year > shiftGroup.MaxDate.Year || (row.Year == shiftGroup.MaxDate.Year && row.Month >= shiftGroup.MaxDate.Month)) && (row.Year < shiftGroup.MinDate.Year || (row.Year == shiftGroup.MinDate.Year && row.Month <= shiftGroup.MinDate.Month)), StringListHolder.Items).ToList()))
                {
                    // Raised when FilterShifts returns at least one row for this code in that
                    // range.
                    throw new InputParameterValidationException(OperationResultStatus.ShiftIsNotDeterminedInDataBase);
                }

                List<GrpShiftStandardFormat> sorted_shifts = shifts.Where(row => row.Emp_Code == emp).ToList();
                foreach (var dayInLoop in sorted_shifts.Select(s => s.Grp_Date.Year).Distinct().ToList())
                {
                    // Dates are sorted so that position daycount should hold the date daycount
                    // days after the first one.
                    var sorted_grpShifts = sorted_shifts.Where(s => s.Grp_Date.Year == dayInLoop).Select(s => s.Grp_Date).OrderBy(x => x).ToList();
                    PersianDateTime minDateYear = sorted_grpShifts.First();
                    PersianDateTime maxDateYear = sorted_grpShifts.Last();
                    int daycount = 0;
                    PersianDateTime dayInLoopV2 = minDateYear;
                    // Dates 1, 2, 4: day 1 matches index 0, day 2 matches index 1, then day 3
                    // against index 2 (day 4) fails. The strict comparison stops before the last
                    // day.
                    while (DateTime.Compare(dayInLoopV2, maxDateYear) < 0)
                    {
                        var findReal = sorted_grpShifts[daycount];
                        // Comparing formatted Persian dates ignores the time of day.
                        if (DateHelper.DateTimeToPersianDate(findReal) != DateHelper.DateTimeToPersianDate(dayInLoopV2))
                        {
                            throw new InputParameterValidationException(OperationResultStatus.ExistingGapsBetweenShifts);
                        }

                        daycount += 1;
                        dayInLoopV2 = dayInLoopV2.AddDays(1);
                    }
                }
            }
        }
    }
}
