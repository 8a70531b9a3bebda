/*
 * Generates the next year's per-day shift rows for a group by cycling its repeating shift pattern
 * forward from the group's begin date, with calendar day statuses taking precedence when the
 * group's PTat flag is YES. It then rotates the stored pattern so it starts on the new year's
 * first day, moves the begin date forward, and saves the group and the new rows in one transaction
 * before refreshing the group cache. The other methods read stored group shifts: a count by day
 * status, and lists over a date range or built from one Julian day number.
 */
using ServiceShared.ServiceLayerShared;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    #region

    using global::Dalnoro.Business.Dalnoro.Dto;
    using global::Dalnoro.Common;
    using global::Dalnoro.Data;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions;
    using MD.PersianDateTime;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Transactions;

    #endregion

    /// <summary>
    ///     The group component.
    /// </summary>
    public partial class GroupComponent : BaseComponent
    {
        #region Methods
        /// <summary>
        /// Called with the year of the group's begin date; it produces rows for the following year
        /// only, and every rejected precondition returns WrongInputData with nothing changed.
        /// </summary>
        internal OperationResultStatus GenerateGroupShifts(Group group, int year, List<CalendarStandardFormat> calendars)
        {
            if (group == null)
            {
                return OperationResultStatus.WrongInputData;
            }

            if (!group.Schd_Max.HasValue)
            {
                return OperationResultStatus.WrongInputData;
            }

            if (!group.Begn_JulianDayNo.HasValue)
            {
                return OperationResultStatus.WrongInputData;
            }

            if (!group.Begn_Yearm.HasValue)
            {
                return OperationResultStatus.WrongInputData;
            }

            if (group.Begn_Yearm.Value.Year != year)
            {
                return OperationResultStatus.WrongInputData;
            }

            int targetYear = year + 1;

            // If any row already exists for this group in the target year, generation is refused,
            // so the method cannot add the same year twice.
            var shifts = QueryShifts(row => row.Grp_No == group.Grp_No && row.Year == targetYear, new List<string>()).Any();
            if (shifts)
            {
                return OperationResultStatus.WrongInputData;//چنانچه بود وارد نمی شوویم
            }

            short[] sequenceOfShifts = new short[group.Schd_Max.Value];//تعداد شیفت هارا بدست می آوریم
            for (int i = 0; i < group.Schd_Max.Value; i++)
            {
                // Reads properties Sh1 through ShN by name; GetProperty returns null for a missing
                // name, and the unboxing cast needs each value to be a short.
                sequenceOfShifts[i] = (short)typeof(Group).GetProperty("Sh" + (i + 1)).GetValue(group);
            }

            List<GrpShiftStandardFormat> grpShifs = [];//لیستی از شیفت گروه را ایجاد می کنیم
            PersianDateTime lastDayOfTargetYear = PersianDateTimeProvider.SetPersianDate(targetYear);
            PersianDateTime firstDayOfTargetYear = PersianDateTimeProvider.SetJulianDayNumber(targetYear);

            int traverse = 0;
            int row = 0;

            // Collects the pattern as it stands on the target year's first day. For example, with
            // Schd_Max 3, Sh1..Sh3 = 1,2,3 and a begin date two days before the target year, the
            // first target-year day gets index 2, so this array becomes 3,1,2.
            short[] loopingSequencedShifts = new short[group.Schd_Max.Value];

            PersianDateTime startDate = group.Begn_Yearm.Value;
            while (startDate <= lastDayOfTargetYear)
            {
                // traverse counts days from the begin date, so the modulo keeps the cycle
                // continuous across the year boundary.
                var currentShiftValue = sequenceOfShifts[traverse % group.Schd_Max.Value];

                // Days before the target year only advance traverse and produce no rows.
                if (startDate.Year == targetYear)
                {
                    if (row < group.Schd_Max.Value)
                    {
                        loopingSequencedShifts[row] = currentShiftValue;
                        row = row + 1;
                    }

                    GrpShiftStandardFormat _grpShift = new();//در مرحله بعدی نوبت یاخت شیفت گروه است
                    _grpShift.Year = startDate.Year;
                    _grpShift.Set_GrpNo_(group.Grp_No);
                    _grpShift.Set_JulianDayNo_PershianDate(startDate);
                    if (group.PTat == PTatEnumeration.YES)
                    {
                        // Looks up the calendar entry whose Jdate equals this day; with no entry
                        // or a NOTDEFINED status, the pattern value is used.
                        var currentDayStatus = calendars.FirstOrDefault(x => x.Jdate == startDate);
                        if (currentDayStatus != null)
                        {
                            if (currentDayStatus.DayStatus_CalenEnum != DayStatusCalenEnumeration.NOTDEFINED)
                            {
                                // REST1 is stored as REST; any other defined status is stored as
                                // its own numeric value.
                                _grpShift.Set_Sh_(currentDayStatus.DayStatus_CalenEnum == DayStatusCalenEnumeration.REST1 ? (short)DayStatusCalenEnumeration.REST : (short)currentDayStatus.DayStatus_CalenEnum);
                            }
                            else
                            {
                                _grpShift.Set_Sh_(currentShiftValue);
                            }
                        }
                        else
                        {
                            _grpShift.Set_Sh_(currentShiftValue);
                        }
                    }
                    else
                    {
                        _grpShift.Set_Sh_(currentShiftValue);
                    }

                    grpShifs.Add(_grpShift);
                }

                traverse += 1;
                startDate = startDate.AddDays(1);

            }

            // Moving the begin date to the target year's first day lets the next call, made with
            // the target year, pass the year check above.
            group.Begn_Yearm = firstDayOfTargetYear;
            group.Begn_JulianDayNo = firstDayOfTargetYear.ToJulianDayNumber();

            // The loop bound comes from configuration: the first Schd_Max Sh properties receive
            // the rotated pattern, the later ones are set to zero, and any index with no matching
            // property is skipped.
            for (int i = 0; i < GlobalSettingObject.Instance.Configuration.MaximumMonthBackupModifiedWorkScheduleAdminSideView; i++)
            {

                int _day = i + 1;

                if (_day <= group.Schd_Max.Value)
                {
                    var propertyInfo = group.GetType().GetProperty("Sh" + _day);
                    if (propertyInfo != null)
                    {
                        propertyInfo.SetValue(group, loopingSequencedShifts[i]);
                    }
                }
                else
                {
                    var propertyInfo = group.GetType().GetProperty("Sh" + _day);
                    if (propertyInfo != null)
                    {
                        propertyInfo.SetValue(group, (short)0);
                    }
                }
            }

            // Changes only commit if Complete runs; an exception before it leaves Dispose to roll
            // the scope back.
            TransactionScope scope = new(TransactionScopeOption.Required);

            try
            {
                var grp = DalnoroEntityFrameworkDbContext.Instance().Groups.FirstOrDefault(a => a.Grp_No == group.Grp_No);
                grp.Update(group, ChangeTypesForLog.Update);

                DalnoroEntityFrameworkDbContext.Instance().GrpShifts.AddRange(grpShifs);
                scope.Complete();
            }
            finally
            {
                if (scope != null)
                {
                    scope.Dispose();
                }
            }

            // The cache is refreshed after the transaction, so a cache failure is logged and
            // rethrown as InternalException while the saved data stays in place.
            try
            {
                this.UpdateGroupCache(group);
            }
            catch (Exception ex)
            {
                NlogLogger.Instance().Error(new NLogMessage());
                throw new InputParameterValidationException(OperationResultStatus.InternalException, string.Format(System.Globalization.CultureInfo.CurrentCulture, "Group", ex.Message, group.Grp_No));
            }

            return OperationResultStatus.Succeeded;
        }

        internal int CountWorkDays(List<short> grps, PersianDateTime fromDate, DayStatusEmployeeWorkProgramEnumeration dayStatusEmployeeWorkProgram)
        {
            // A null or empty group list returns 0 without querying the repository.
            if (!CollectionHelper.IsCollectionNullOrEmpty(grps))
            {
                return
                    this.Database.GrpShiftRepository.CountByDayStatus(grps, fromDate, dayStatusEmployeeWorkProgram);
            }

            return 0;
        }

        internal List<GrpShiftStandardFormat> GetShiftsInRange(List<short> grps, PersianDateTime fromDate, PersianDateTime toDate)
        {
            // Equal start and end dates are rejected with an exception instead of returning a
            // result.
            if (PersianDateTimeProvider.AreEqual(fromDate, toDate))
            {
                throw new InputParameterValidationException(OperationResultStatus.InternalException);
            }

            var shifts = GrpShiftsReadByGrpsAndDate(grps, fromDate, toDate).ToList();
            return BuildStandardShiftFormats(shifts, fromDate, toDate);
        }

        internal List<GrpShiftStandardFormat> GetShiftsForMonth2(List<short> grps, int juliandayNo)
        {
            // Both range bounds are derived from the same Julian day number through two provider
            // methods, and the stored shifts fetched for that day number are shaped over that
            // range.
            var fromDate = PersianDateTimeProvider.SetJulianDayNumber(juliandayNo);
            var toDate = PersianDateTimeProvider.SetPersianDate(juliandayNo);
            var shifts = GetShiftsForMonth(grps, juliandayNo).ToList();
            return BuildStandardShiftFormats(shifts, fromDate, toDate);
        }
        #endregion
    }
}
