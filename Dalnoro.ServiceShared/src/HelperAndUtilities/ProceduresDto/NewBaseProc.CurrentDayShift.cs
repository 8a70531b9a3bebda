/*
 * Exposes the current day's calculation parameters for one employee as protected properties of
 * NewBaseProc. Each property reads or writes straight through to
 * employeeWorkData.CalculationProcedureParamsPack and keeps no copy, so a value set here is what
 * any other holder of that pack sees next. Shift properties go through the pack's ShiftInfo: they
 * read as zero and silently ignore writes while ShiftInfo is null. The two part-time properties at
 * the end also pick one entry of ShiftInfo.ShiftParts, using the pack's Shift_No as a 1-based
 * index. employeeWorkData and its pack are dereferenced without a check, so they must be assigned
 * before any property here is used.
 */
using System;
using Dalnoro.SharedConcepts;
using MD.PersianDateTime;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

using BoolSQL = System.Int32;
using DateSQL = System.DateTime;
using IntSQL = System.Int32;
using DblSQL = System.Double;
using Dalnoro.SharedConcepts.DalnoroDefinitions;


namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class NewBaseProc : CustomRoutineBase
    {
        /// <summary>
        /// Read-only day counters and flags taken from the pack on every access, so they follow any
        /// later change to the pack itself.
        /// </summary>
        protected int C_IndexOfDayForCalculation { get { return employeeWorkData.CalculationProcedureParamsPack.IndexOfDayForCalculation; } }
        protected int C_IndexOfDay { get { return employeeWorkData.CalculationProcedureParamsPack.IndexOfDay; } }
        protected int C_DataFilesPCount { get { return employeeWorkData.CalculationProcedureParamsPack.DataFilesPCount; } }
        protected bool C_IsRemezan { get { return employeeWorkData.CalculationProcedureParamsPack.IsRemezan; } }

        /// <summary>
        /// Read and written in place on the pack, so assigning a date here changes the date every
        /// later calculation step reads for this day.
        /// </summary>
        protected MD.PersianDateTime.PersianDateTime C_DatePersian
        {
            get
            {
                return employeeWorkData.CalculationProcedureParamsPack.DatePersian;
            }
            set
            {
                employeeWorkData.CalculationProcedureParamsPack.DatePersian = value;
            }
        }
        protected DayTypeEnumeration C_DayTypeEnum
        {
            get
            {
                return employeeWorkData.CalculationProcedureParamsPack.DayTypeEnum;
            }
            set
            {
                employeeWorkData.CalculationProcedureParamsPack.DayTypeEnum = value;
            }
        }
        /// <summary>
        /// The pack stores this status as an int. The getter converts it with ToEnum and the setter
        /// converts back with ToEnumInt, so both directions go through those helpers.
        /// </summary>
        protected CalenEnum C_CalendarDayStatusEnum
        {
            get
            {
                return this.ToEnum<CalenEnum>(employeeWorkData.CalculationProcedureParamsPack.CalendarDayStatusEnum);
            }
            set
            {
                employeeWorkData.CalculationProcedureParamsPack.CalendarDayStatusEnum = this.ToEnumInt(value);
            }
        }
        /// <summary>
        /// Nullable, unlike the calendar status, so the pack's int can map to no work program. The
        /// setter passes a possible null through ToEnumInt as well.
        /// </summary>
        protected WorkDayEnum? C_WorkProgramEnum
        {
            get
            {
                return this.ToEnum<WorkDayEnum>(employeeWorkData.CalculationProcedureParamsPack.WorkProgramEnum);
            }
            set
            {
                employeeWorkData.CalculationProcedureParamsPack.WorkProgramEnum = this.ToEnumInt(value);
            }
        }
            /// <summary>
            /// The first of several shift accessors that share one pattern. ShiftInfo is fetched
            /// again on each get and set, so replacing the pack's ShiftInfo takes effect at once. A
            /// null ShiftInfo reads as 0 and drops the assigned value without an error.
            /// </summary>
            protected short C_Shift_No {
                get { 
                    var ShiftInfo = employeeWorkData.CalculationProcedureParamsPack.ShiftInfo;
                    return ShiftInfo == null ? (short)0 : ShiftInfo.Shift_No;
                }
                set { 
                    var ShiftInfo = employeeWorkData.CalculationProcedureParamsPack.ShiftInfo;
                    if (ShiftInfo != null)
                        ShiftInfo.Shift_No = value;
                }
            }
            protected short C_Shift_Type {
                get { 
                    var ShiftInfo = employeeWorkData.CalculationProcedureParamsPack.ShiftInfo;
                    return ShiftInfo == null ? (short)0 : ShiftInfo.Shift_Type;
                }
                set { 
                    var ShiftInfo = employeeWorkData.CalculationProcedureParamsPack.ShiftInfo;
                    if (ShiftInfo != null)
                        ShiftInfo.Shift_Type = value;
                }
            }
            /// <summary>
            /// A typed view over C_Shift_Type that casts in both directions. With no ShiftInfo it
            /// therefore reads as the enum member whose value is 0, and writes are lost.
            /// </summary>
            protected ShiftTypeEnumeration C_Shift_TypeEnum {
                get { 
                    return (ShiftTypeEnumeration)C_Shift_Type;
                }
                set { 
                    C_Shift_Type = (short)value;
                }
            }
            protected int C_ShiftStart_Time {
                get { 
                    var ShiftInfo = employeeWorkData.CalculationProcedureParamsPack.ShiftInfo;
                    return ShiftInfo == null ? 0 : ShiftInfo.ShiftStart_Time;
                }
                set { 
                    var ShiftInfo = employeeWorkData.CalculationProcedureParamsPack.ShiftInfo;
                    if (ShiftInfo != null)
                        ShiftInfo.ShiftStart_Time = value;
                }
            }
            /// <summary>
            /// Same null rule as the other shift fields. A null ShiftInfo reports 0 here, which
            /// callers cannot tell apart from a real value of 0.
            /// </summary>
            protected int C_ShiftAddedDay {
                get { 
                    var ShiftInfo = employeeWorkData.CalculationProcedureParamsPack.ShiftInfo;
                    return ShiftInfo == null ? 0 : ShiftInfo.ShiftAddedDay;
                }
                set { 
                    var ShiftInfo = employeeWorkData.CalculationProcedureParamsPack.ShiftInfo;
                    if (ShiftInfo != null)
                        ShiftInfo.ShiftAddedDay = value;
                }
            }
            protected int C_ShiftEnd_TimeP {
                get { 
                    var ShiftInfo = employeeWorkData.CalculationProcedureParamsPack.ShiftInfo;
                    return ShiftInfo == null ? 0 : ShiftInfo.ShiftEnd_TimeP;
                }
                set { 
                    var ShiftInfo = employeeWorkData.CalculationProcedureParamsPack.ShiftInfo;
                    if (ShiftInfo != null)
                        ShiftInfo.ShiftEnd_TimeP = value;
                }
            }
            protected int C_ShiftEnd_Time {
                get { 
                    var ShiftInfo = employeeWorkData.CalculationProcedureParamsPack.ShiftInfo;
                    return ShiftInfo == null ? 0 : ShiftInfo.ShiftEnd_Time;
                }
                set { 
                    var ShiftInfo = employeeWorkData.CalculationProcedureParamsPack.ShiftInfo;
                    if (ShiftInfo != null)
                        ShiftInfo.ShiftEnd_Time = value;
                }
            }
            /// <summary>
            /// Read-only: the adjusted start time is only exposed here and cannot be assigned
            /// through this class. It is 0 when ShiftInfo is null.
            /// </summary>
            protected int C_ShiftStartTimeWithDelayApplied {
                get { 
                    var ShiftInfo = employeeWorkData.CalculationProcedureParamsPack.ShiftInfo;
                    return ShiftInfo == null ? 0 : ShiftInfo.ShiftStartTimeWithDelayApplied;
                }
            }
            /// <summary>
            /// Read-only counterpart of the adjusted start time. It returns the stored end time
            /// with hurry applied, or 0 without ShiftInfo.
            /// </summary>
            protected int C_ShiftEndTimeWithHurryApplied {
                get { 
                    var ShiftInfo = employeeWorkData.CalculationProcedureParamsPack.ShiftInfo;
                    return ShiftInfo == null ? 0 : ShiftInfo.ShiftEndTimeWithHurryApplied;
                }
            }
            protected int C_ShiftPTime {
                get { 
                    var ShiftInfo = employeeWorkData.CalculationProcedureParamsPack.ShiftInfo;
                    return ShiftInfo == null ? 0 : ShiftInfo.ShiftPTime;
                }
                set { 
                    var ShiftInfo = employeeWorkData.CalculationProcedureParamsPack.ShiftInfo;
                    if (ShiftInfo != null)
                        ShiftInfo.ShiftPTime = value;
                }
            }
            protected int C_Shift_Time {
                get { 
                    var ShiftInfo = employeeWorkData.CalculationProcedureParamsPack.ShiftInfo;
                    return ShiftInfo == null ? 0 : ShiftInfo.Shift_Time;
                }
                set { 
                    var ShiftInfo = employeeWorkData.CalculationProcedureParamsPack.ShiftInfo;
                    if (ShiftInfo != null)
                        ShiftInfo.Shift_Time = value;
                }
            }
            /// <summary>
            /// Like the other plain shift fields, a set while ShiftInfo is null is discarded, so a
            /// following get still returns 0 and not the assigned length.
            /// </summary>
            protected int C_Shift_Length {
                get { 
                    var ShiftInfo = employeeWorkData.CalculationProcedureParamsPack.ShiftInfo;
                    return ShiftInfo == null ? 0 : ShiftInfo.Shift_Length;
                }
                set {
                    var ShiftInfo = employeeWorkData.CalculationProcedureParamsPack.ShiftInfo;
                    if (ShiftInfo != null)
                        ShiftInfo.Shift_Length = value; 
                }
            }
            /// <summary>
            /// Selects the shift part by the pack's own Shift_No, read on each access, not through
            /// C_Shift_No. The number is 1-based. For example, with 3 parts, Shift_No 3 reads
            /// ShiftParts[2], while Shift_No 4 fails the length check and returns 0. A null
            /// ShiftInfo or a null ShiftParts also gives 0.
            /// </summary>
            protected int C_Shift_GSTime1 {
                get {
                    var ShiftInfo = employeeWorkData.CalculationProcedureParamsPack.ShiftInfo;
                    NewCalculationShiftPartDayRelatedInfo[] shiftParts = ShiftInfo==null?null:ShiftInfo.ShiftParts;
                    return shiftParts==null || shiftParts.Length < employeeWorkData.CalculationProcedureParamsPack.Shift_No ? 0 :
                        shiftParts[employeeWorkData.CalculationProcedureParamsPack.Shift_No-1].GSTime1;
                }
                // Uses the same bounds check as the getter. It writes into the selected part only
                // when ShiftParts holds at least Shift_No entries, and otherwise drops the value
                // silently.
                set {
                    var ShiftInfo = employeeWorkData.CalculationProcedureParamsPack.ShiftInfo;
                    NewCalculationShiftPartDayRelatedInfo[] shiftParts = ShiftInfo==null?null:ShiftInfo.ShiftParts;                
                    if (shiftParts!= null && shiftParts.Length >= employeeWorkData.CalculationProcedureParamsPack.Shift_No) 
                        shiftParts[employeeWorkData.CalculationProcedureParamsPack.Shift_No-1].GSTime1 = value;
                }            
            }
            /// <summary>
            /// Mirrors C_Shift_GSTime1 but for GETime1. It uses the same 1-based index from the
            /// pack's Shift_No and returns 0 when ShiftInfo or ShiftParts is null or has too few
            /// entries.
            /// </summary>
            protected int C_Shift_GETime1 {
                get {
                    var ShiftInfo = employeeWorkData.CalculationProcedureParamsPack.ShiftInfo;
                    NewCalculationShiftPartDayRelatedInfo[] shiftParts = ShiftInfo==null?null:ShiftInfo.ShiftParts;
                    return shiftParts==null || shiftParts.Length < employeeWorkData.CalculationProcedureParamsPack.Shift_No ? 0 :
                        shiftParts[employeeWorkData.CalculationProcedureParamsPack.Shift_No-1].GETime1;
                }
                // Writes GETime1 into the same part the getter would read. Nothing is written when
                // ShiftParts holds fewer entries than Shift_No.
                set {
                    var ShiftInfo = employeeWorkData.CalculationProcedureParamsPack.ShiftInfo;
                    NewCalculationShiftPartDayRelatedInfo[] shiftParts = ShiftInfo==null?null:ShiftInfo.ShiftParts;                
                    if (shiftParts!= null && shiftParts.Length >= employeeWorkData.CalculationProcedureParamsPack.Shift_No) 
                        shiftParts[employeeWorkData.CalculationProcedureParamsPack.Shift_No-1].GETime1 = value;
                }            
            }
        }
    }
