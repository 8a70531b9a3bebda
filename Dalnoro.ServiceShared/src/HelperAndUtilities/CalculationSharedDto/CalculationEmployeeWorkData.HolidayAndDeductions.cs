/*
 * Derives holiday, mission-overtime, deduction and night-flag values for one employee's
 * calculation, choosing the source of each value by calculation mode. Most properties use one
 * rule: return zero or false when the parent has either background-calculation flag set, use a
 * monthly helper over `parent.TimeStatementValue_1` when the process type is KasrPakhsh, and
 * otherwise read `workPatternForParentShift`, `calculationDefinition` or `parent.DefaultShift`.
 * The deduction properties pass fields of `this.timeStatement` through
 * `CalculationHelperPerMonth.MonthKasr` with no mode check. The last three properties choose
 * between the customized and the regular work pattern. Nothing is cached, so each read
 * re-evaluates flags and process type against the current shared state.
 */
using Dalnoro.SharedConcepts;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public partial class CalculationEmployeeWorkData
    {
        /// <summary>
        /// Sets the three-way rule that the next eleven properties repeat with different sources.
        /// Reads depend on `parent`, `calculationDefinition` and `workPatternForParentShift` being
        /// set when the getter runs.
        /// </summary>
        public int CHolidayMissionOverTime
        {
            get
            {
                // The flag test runs before the process-type test, so flags win. For example, if
                // the parent has BackgroundCalculationAttendance set and the process type is
                // KasrPakhsh, the getter still returns 0. The `||` short-circuits, so when
                // BackgroundCalculationKasrNobat is set the Attendance flag is not checked.
                if (CalculationHelper.IsInFlags(this.parent, DalnoroDefinitions.CalculationProcessFlags.BackgroundCalculationKasrNobat) || CalculationHelper.IsInFlags(this.parent, DalnoroDefinitions.CalculationProcessFlags.BackgroundCalculationAttendance))
                {
                    return 0;
                }
                else if ((DalnoroDefinitions.CalculationProcessTime)DalnoroCalculation.CalculationProcessType(this.calculationDefinition) == DalnoroDefinitions.CalculationProcessTime.KasrPakhsh)
                {
                    // In KasrPakhsh mode the value comes from the parent's `TimeStatementValue_1`,
                    // not from the work pattern, so `workPatternForParentShift` is not touched on
                    // this path.
                    return CalculationHelperPerMonth.MonthHolidayMissionOverTimeAccounting(this.parent.TimeStatementValue_1);
                }
                else
                {
                    // `workPatternForParentShift` is dereferenced only on this fallback path, when
                    // no background flag is set and the mode is not KasrPakhsh.
                    return this.workPatternForParentShift.HolidayMissionOverTime;
                }
            }
        }

        /// <summary>
        /// Same rule as `CHolidayMissionOverTime`, using the Rasmi mission overtime helper and
        /// pattern field.
        /// </summary>
        public int CRasmiMissionOverTime
        {
            get
            {
                if (CalculationHelper.IsInFlags(this.parent, DalnoroDefinitions.CalculationProcessFlags.BackgroundCalculationKasrNobat) || CalculationHelper.IsInFlags(this.parent, DalnoroDefinitions.CalculationProcessFlags.BackgroundCalculationAttendance))
                {
                    return 0;
                }
                else if ((DalnoroDefinitions.CalculationProcessTime)DalnoroCalculation.CalculationProcessType(this.calculationDefinition) == DalnoroDefinitions.CalculationProcessTime.KasrPakhsh)
                {
                    return CalculationHelperPerMonth.MonthRasmiMissionOverTimeAccounting(this.parent.TimeStatementValue_1);
                }
                else
                {
                    return this.workPatternForParentShift.RasmiMissionOverTime;
                }
            }
        }

        /// <summary>
        /// Same rule, using the holiday-off overtime helper and pattern field.
        /// </summary>
        public int CHolidayOffOvertime
        {
            get
            {
                if (CalculationHelper.IsInFlags(this.parent, DalnoroDefinitions.CalculationProcessFlags.BackgroundCalculationKasrNobat) || CalculationHelper.IsInFlags(this.parent, DalnoroDefinitions.CalculationProcessFlags.BackgroundCalculationAttendance))
                {
                    return 0;
                }
                else if ((DalnoroDefinitions.CalculationProcessTime)DalnoroCalculation.CalculationProcessType(this.calculationDefinition) == DalnoroDefinitions.CalculationProcessTime.KasrPakhsh)
                {
                    return CalculationHelperPerMonth.MonthHolidayOffOverTimeAccounting(this.parent.TimeStatementValue_1);
                }
                else
                {
                    return this.workPatternForParentShift.HolidayOffOvertime;
                }
            }
        }

        /// <summary>
        /// Same rule. The KasrPakhsh branch uses `MonthMaxHolidayKasrAccountingKasrPakhsh`, and the
        /// fallback reads the pattern's `MaxHolidayW`.
        /// </summary>
        public int CMaxHolidayW
        {
            get
            {
                if (CalculationHelper.IsInFlags(this.parent, DalnoroDefinitions.CalculationProcessFlags.BackgroundCalculationKasrNobat) || CalculationHelper.IsInFlags(this.parent, DalnoroDefinitions.CalculationProcessFlags.BackgroundCalculationAttendance))
                {
                    return 0;
                }
                else if ((DalnoroDefinitions.CalculationProcessTime)DalnoroCalculation.CalculationProcessType(this.calculationDefinition) == DalnoroDefinitions.CalculationProcessTime.KasrPakhsh)
                {
                    return CalculationHelperPerMonth.MonthMaxHolidayKasrAccountingKasrPakhsh(this.parent.TimeStatementValue_1);
                }
                else
                {
                    return this.workPatternForParentShift.MaxHolidayW;
                }
            }
        }

        /// <summary>
        /// Unlike the overtime properties, the non-KasrPakhsh value comes from
        /// `calculationDefinition`, not from the shift's work pattern.
        /// </summary>
        public int CHoliday_KasrBh
        {
            get
            {
                if (CalculationHelper.IsInFlags(this.parent, DalnoroDefinitions.CalculationProcessFlags.BackgroundCalculationKasrNobat) || CalculationHelper.IsInFlags(this.parent, DalnoroDefinitions.CalculationProcessFlags.BackgroundCalculationAttendance))
                {
                    return 0;
                }
                else if ((DalnoroDefinitions.CalculationProcessTime)DalnoroCalculation.CalculationProcessType(this.calculationDefinition) == DalnoroDefinitions.CalculationProcessTime.KasrPakhsh)
                {
                    return CalculationHelperPerMonth.MonthHolidayKasrBhAccounting(this.parent.TimeStatementValue_1);
                }
                else
                {
                    // This value is shared by every employee evaluated against the same
                    // calculation definition, not taken per shift.
                    return this.calculationDefinition.Holiday_KasrBh;
                }
            }
        }

        /// <summary>
        /// The fallback reads the parent's default shift rather than the work pattern, so
        /// `parent.DefaultShift` must be non-null on that path.
        /// </summary>
        public int CH_S_Time
        {
            get
            {
                if (CalculationHelper.IsInFlags(this.parent, DalnoroDefinitions.CalculationProcessFlags.BackgroundCalculationKasrNobat) || CalculationHelper.IsInFlags(this.parent, DalnoroDefinitions.CalculationProcessFlags.BackgroundCalculationAttendance))
                {
                    return 0;
                }
                else if ((DalnoroDefinitions.CalculationProcessTime)DalnoroCalculation.CalculationProcessType(this.calculationDefinition) == DalnoroDefinitions.CalculationProcessTime.KasrPakhsh)
                {
                    return CalculationHelperPerMonth.MonthHolidayStartTime(this.parent.TimeStatementValue_1);
                }
                else
                {
                    // Only the start time is taken here; `CH_E_Time` mirrors this with `EndTime`,
                    // and the two are read independently.
                    return this.parent.DefaultShift.StartTime;
                }
            }
        }

        /// <summary>
        /// Mirror of `CH_S_Time` for the end time, with the same flag and mode precedence.
        /// </summary>
        public int CH_E_Time
        {
            get
            {
                if (CalculationHelper.IsInFlags(this.parent, DalnoroDefinitions.CalculationProcessFlags.BackgroundCalculationKasrNobat) || CalculationHelper.IsInFlags(this.parent, DalnoroDefinitions.CalculationProcessFlags.BackgroundCalculationAttendance))
                {
                    return 0;
                }
                else if ((DalnoroDefinitions.CalculationProcessTime)DalnoroCalculation.CalculationProcessType(this.calculationDefinition) == DalnoroDefinitions.CalculationProcessTime.KasrPakhsh)
                {
                    return CalculationHelperPerMonth.MonthHolidayEndTime(this.parent.TimeStatementValue_1);
                }
                else
                {
                    return this.parent.DefaultShift.EndTime;
                }
            }
        }

        /// <summary>
        /// Boolean form of the same rule: either background flag forces false before the mode is
        /// checked.
        /// </summary>
        public bool CBain_Esth
        {
            get
            {
                if (CalculationHelper.IsInFlags(this.parent, DalnoroDefinitions.CalculationProcessFlags.BackgroundCalculationKasrNobat) || CalculationHelper.IsInFlags(this.parent, DalnoroDefinitions.CalculationProcessFlags.BackgroundCalculationAttendance))
                {
                    return false;
                }
                else if ((DalnoroDefinitions.CalculationProcessTime)DalnoroCalculation.CalculationProcessType(this.calculationDefinition) == DalnoroDefinitions.CalculationProcessTime.KasrPakhsh)
                {
                    return CalculationHelperPerMonth.MonthBetweenKasrAccounting(this.parent.TimeStatementValue_1);
                }
                else
                {
                    return this.workPatternForParentShift.Bain_Esth;
                }
            }
        }

        /// <summary>
        /// Same boolean rule, using the Bh helper and pattern field.
        /// </summary>
        public bool CBain_Bh
        {
            get
            {
                if (CalculationHelper.IsInFlags(this.parent, DalnoroDefinitions.CalculationProcessFlags.BackgroundCalculationKasrNobat) || CalculationHelper.IsInFlags(this.parent, DalnoroDefinitions.CalculationProcessFlags.BackgroundCalculationAttendance))
                {
                    return false;
                }
                else if ((DalnoroDefinitions.CalculationProcessTime)DalnoroCalculation.CalculationProcessType(this.calculationDefinition) == DalnoroDefinitions.CalculationProcessTime.KasrPakhsh)
                {
                    return CalculationHelperPerMonth.MonthBetweenBhKasrAccounting(this.parent.TimeStatementValue_1);
                }
                else
                {
                    return this.workPatternForParentShift.Bain_Bh;
                }
            }
        }

        /// <summary>
        /// Same boolean rule. The KasrPakhsh helper is `MonthBimeTahvilBhKasrAccounting`, and the
        /// fallback is the pattern's `Bain_Bim`.
        /// </summary>
        public bool CBain_Bim
        {
            get
            {
                if (CalculationHelper.IsInFlags(this.parent, DalnoroDefinitions.CalculationProcessFlags.BackgroundCalculationKasrNobat) || CalculationHelper.IsInFlags(this.parent, DalnoroDefinitions.CalculationProcessFlags.BackgroundCalculationAttendance))
                {
                    return false;
                }
                else if ((DalnoroDefinitions.CalculationProcessTime)DalnoroCalculation.CalculationProcessType(this.calculationDefinition) == DalnoroDefinitions.CalculationProcessTime.KasrPakhsh)
                {
                    return CalculationHelperPerMonth.MonthBimeTahvilBhKasrAccounting(this.parent.TimeStatementValue_1);
                }
                else
                {
                    return this.workPatternForParentShift.Bain_Bim;
                }
            }
        }

        /// <summary>
        /// Falls back to `calculationDefinition.HolidayKasr_Esth`. In KasrPakhsh mode it uses
        /// `MonthHollydayKasrValue`, spelled as it stands.
        /// </summary>
        public int CHolidayKasr_Esth
        {
            get
            {
                if (CalculationHelper.IsInFlags(this.parent, DalnoroDefinitions.CalculationProcessFlags.BackgroundCalculationKasrNobat) || CalculationHelper.IsInFlags(this.parent, DalnoroDefinitions.CalculationProcessFlags.BackgroundCalculationAttendance))
                {
                    return 0;
                }
                else if ((DalnoroDefinitions.CalculationProcessTime)DalnoroCalculation.CalculationProcessType(this.calculationDefinition) == DalnoroDefinitions.CalculationProcessTime.KasrPakhsh)
                {
                    return CalculationHelperPerMonth.MonthHollydayKasrValue(this.parent.TimeStatementValue_1);
                }
                else
                {
                    return this.calculationDefinition.HolidayKasr_Esth;
                }
            }
        }

        /// <summary>
        /// Returns `short`. The literal 0 converts implicitly, and both other branches must also
        /// yield `short`.
        /// </summary>
        public short CKasr_EsthType
        {
            get
            {
                if (CalculationHelper.IsInFlags(this.parent, DalnoroDefinitions.CalculationProcessFlags.BackgroundCalculationKasrNobat) || CalculationHelper.IsInFlags(this.parent, DalnoroDefinitions.CalculationProcessFlags.BackgroundCalculationAttendance))
                {
                    return 0;
                }
                else if ((DalnoroDefinitions.CalculationProcessTime)DalnoroCalculation.CalculationProcessType(this.calculationDefinition) == DalnoroDefinitions.CalculationProcessTime.KasrPakhsh)
                {
                    return CalculationHelperPerMonth.MonthKasrEsthTypeValueKasrPakhsh(this.parent.TimeStatementValue_1);
                }
                else
                {
                    return this.calculationDefinition.Kasr_EsthType;
                }
            }
        }

        /// <summary>
        /// No flag or mode check: in every case the value comes from `MonthKasr` applied to
        /// `this.timeStatement.KasrEsth`. This reads the instance's own time statement, not the
        /// parent's `TimeStatementValue_1` used by the properties above.
        /// </summary>
        public int CKasr_Esth
        {
            get
            {
                return CalculationHelperPerMonth.MonthKasr(this.timeStatement.KasrEsth);
            }
        }

        /// <summary>
        /// Same unconditional `MonthKasr` pattern, over the time statement's `KasrBime` field.
        /// </summary>
        public int DeductionBim
        {
            get
            {
                return CalculationHelperPerMonth.MonthKasr(this.timeStatement.KasrBime);
            }
        }

        /// <summary>
        /// Same pattern, over `KasrBahrebardari`.
        /// </summary>
        public int DeductionBh
        {
            get
            {
                return CalculationHelperPerMonth.MonthKasr(this.timeStatement.KasrBahrebardari);
            }
        }

        /// <summary>
        /// Same pattern, over `OtherMorrakhasiTime`, so background flags do not zero it.
        /// </summary>
        public int COtherMorTime
        {
            get
            {
                return CalculationHelperPerMonth.MonthKasr(this.timeStatement.OtherMorrakhasiTime);
            }
        }

        /// <summary>
        /// Same pattern, over `MissionTime`.
        /// </summary>
        public int CMissionTime
        {
            get
            {
                return CalculationHelperPerMonth.MonthKasr(this.timeStatement.MissionTime);
            }
        }

        /// <summary>
        /// Unlike the other deductions, the value is computed through the expression evaluator from
        /// `this.expressionContext`, not from the time statement.
        /// </summary>
        public int DeductionGh
        {
            get
            {
                return ExprFunctionValueCalculation.Kasr_Gh(this.expressionContext);
            }
        }

        /// <summary>
        /// Has no background-flag check, so these flags are never forced to false. The customized
        /// pattern is used only when both conditions hold.
        /// </summary>
        public bool CPeldavia_Shabka
        {
            get
            {
                // For example, if the mode is KasrPakhsh and `customizedWorkPatternForParentShift`
                // is null, the `&&` fails and the regular pattern's `Peldavia_Shabka` is returned.
                // The null check also guards the helper call.
                if ((DalnoroDefinitions.CalculationProcessTime)DalnoroCalculation.CalculationProcessType(this.calculationDefinition) == DalnoroDefinitions.CalculationProcessTime.KasrPakhsh && customizedWorkPatternForParentShift != null)
                {
                    return CalculationHelperPerMonth.MonthPart_Of_Day_Nobat_Shabka(customizedWorkPatternForParentShift);
                }
                else
                {
                    return this.workPatternForParentShift.Peldavia_Shabka;
                }
            }
        }

        /// <summary>
        /// Same rule as CPeldavia_Shabka, applied to the third-shift night flag.
        /// </summary>
        public bool CSh3_Shabka
        {
            get
            {
                // The null test on the customized pattern follows the mode test, so in
                // non-KasrPakhsh modes the customized pattern is never inspected.
                if ((DalnoroDefinitions.CalculationProcessTime)DalnoroCalculation.CalculationProcessType(this.calculationDefinition) == DalnoroDefinitions.CalculationProcessTime.KasrPakhsh && customizedWorkPatternForParentShift != null)
                {
                    return CalculationHelperPerMonth.MonthPart_Of_Day_Shift_3_Shabka(customizedWorkPatternForParentShift);
                }
                else
                {
                    return this.workPatternForParentShift.Sh3_Shabka;
                }
            }
        }

        /// <summary>
        /// Same rule as CPeldavia_Shabka, applied to the Nobat difference flag.
        /// </summary>
        public bool CPeldavia_Dif
        {
            get
            {
                // The KasrPakhsh branch passes the customized pattern itself to the helper, rather
                // than a time statement value.
                if ((DalnoroDefinitions.CalculationProcessTime)DalnoroCalculation.CalculationProcessType(this.calculationDefinition) == DalnoroDefinitions.CalculationProcessTime.KasrPakhsh && customizedWorkPatternForParentShift != null)
                {
                    return CalculationHelperPerMonth.MonthPart_Of_Day_Nobat_Dif(customizedWorkPatternForParentShift);
                }
                else
                {
                    return this.workPatternForParentShift.Peldavia_Dif;
                }
            }
        }
    }
}
