/*
 * Exposes the current employee's working data to derived routines as short protected properties,
 * each reading and writing one member of the shared employeeWorkData object. The P_ properties go
 * through PresentSegmentList. They check EmployeeWasNotNull first: without an employee, reads
 * return a fallback and writes do nothing. The day-index properties go through the
 * CalculationEmployeeData view. The group properties go through PresentGroup or LastGroup, and the
 * remaining flags and counters go straight to PresentDayInfo or CurrentDayInfo with no guard.
 */
namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
    using SharedConcepts;
    using SharedConcepts.DalnoroDefinitions;

    public partial class BaseProc : CustomRoutineBase
    {

        #region Protected_Generic_Business_Methods

        /// <summary>
        /// When there is no employee, the getter returns the Null code of ReturnValueEnumeration,
        /// cast through int to short, rather than throwing.
        /// </summary>
        protected short P_TimeP
        {
            get => EmployeeWasNotNull() ?
                employeeWorkData.PresentSegmentList.TimeP : (short)(int)ReturnValueEnumeration.Null;

            set { if (EmployeeWasNotNull()) employeeWorkData.PresentSegmentList.TimeP = value; }
        }
        protected short P_TimePOrginal
        {
            get => EmployeeWasNotNull() ?
                employeeWorkData.PresentSegmentList.TimePOrginal : (short)(int)ReturnValueEnumeration.Null;

            set { if (EmployeeWasNotNull()) employeeWorkData.PresentSegmentList.TimePOrginal = value; }
        }
        /// <summary>
        /// Reads and writes P_DurationNotNull, a different member from the one P_DurationP uses;
        /// with no employee the getter returns the Null code.
        /// </summary>
        protected short P_Duration
        {
            get => EmployeeWasNotNull() ?
                employeeWorkData.PresentSegmentList.P_DurationNotNull : (short)(int)ReturnValueEnumeration.Null;

            set { if (EmployeeWasNotNull()) employeeWorkData.PresentSegmentList.P_DurationNotNull = value; }
        }
        /// <summary>
        /// Unlike P_Duration, this returns a real C# null when there is no employee, and otherwise
        /// passes the segment's nullable P_Duration through as it is.
        /// </summary>
        protected short? P_DurationP
        {
            get
            {
                short? returnValue = null;
                if (!EmployeeWasNotNull())
                {
                    return returnValue;
                }
                return employeeWorkData.PresentSegmentList.P_Duration;
            }

            set { if (EmployeeWasNotNull()) employeeWorkData.PresentSegmentList.P_Duration = value; }
        }
        /// <summary>
        /// With no employee, the getter returns the result of comparing the Null code with
        /// Zero.CheckBox instead of reading a stored flag.
        /// </summary>
        protected bool P_Modify
        {
            get => EmployeeWasNotNull() ?
                employeeWorkData.PresentSegmentList.Modify : (int)ReturnValueEnumeration.Null != Zero.CheckBox;

            set { if (EmployeeWasNotNull()) employeeWorkData.PresentSegmentList.Modify = value; }
        }
        protected bool P_PrevDay
        {
            get => EmployeeWasNotNull() ?
                employeeWorkData.PresentSegmentList.PrevDay : (int)ReturnValueEnumeration.Null != Zero.CheckBox;

            set { if (EmployeeWasNotNull()) employeeWorkData.PresentSegmentList.PrevDay = value; }
        }
        /// <summary>
        /// With no employee, the getter casts the Null code to CardNumberEnumeration, so callers
        /// get that enum value instead of an exception.
        /// </summary>
        protected CardNumberEnumeration P_StatusEnum
        {
            get => EmployeeWasNotNull() ?
                employeeWorkData.PresentSegmentList.StatusEnum : (CardNumberEnumeration)(int)ReturnValueEnumeration.Null;

            set { if (EmployeeWasNotNull()) employeeWorkData.PresentSegmentList.StatusEnum = value; }
        }
        /// <summary>
        /// The getter reads the segment's Status, but the setter casts the value to
        /// CardNumberEnumeration and stores it through StatusEnum, so both properties write the
        /// same member.
        /// </summary>
        protected short P_Status
        {
            get => EmployeeWasNotNull() ?
                employeeWorkData.PresentSegmentList.Status : (short)ReturnValueEnumeration.Null;

            set { if (EmployeeWasNotNull()) employeeWorkData.PresentSegmentList.StatusEnum = (CardNumberEnumeration)value; }
        }
        /// <summary>
        /// Casts employeeWorkData to CalculationEmployeeData, which throws InvalidCastException for
        /// any other runtime type; an unset PresentDayIndex reads as 0 through GetValueOrDefault.
        /// </summary>
        protected int P_DayIndex
        {
            get => (((CalculationEmployeeData)employeeWorkData).PresentDayIndex).GetValueOrDefault();
            set => ((CalculationEmployeeData)employeeWorkData).PresentDayIndex = value;
        }
        /// <summary>
        /// Same pattern as P_DayIndex but over CurrentDayIndex, so "present" and "current" day are
        /// tracked as separate indexes.
        /// </summary>
        protected int C_DayIndex
        {
            get => (((CalculationEmployeeData) employeeWorkData).CurrentDayIndex).GetValueOrDefault();
            set => ((CalculationEmployeeData)employeeWorkData).CurrentDayIndex = value;
        }
        /// <summary>
        /// Unlike the P_ properties, this has no EmployeeWasNotNull guard, and it keeps the
        /// nullable value so callers can tell "not set" from index 0.
        /// </summary>
        protected int? StartIndexOfAbsentDay
        {
            get => employeeWorkData.StartIndexOfAbsentDay;
            set => employeeWorkData.StartIndexOfAbsentDay = value;

        }
        /// <summary>
        /// The getter falls back to the Null code when PresentGroup is null; the setter assigns
        /// through PresentGroup directly.
        /// </summary>
        protected short StartDayGrp_No
        {
            get
            {
                var group = employeeWorkData.PresentGroup;
                if (group != null) return group.Startday_Grp;
                return (short)ReturnValueEnumeration.Null; ;
            }
            set
            {
                employeeWorkData.PresentGroup.Startday_Grp = value;
            }
        }
        /// <summary>
        /// Reads and writes Startday_Grp, but on LastGroup rather than PresentGroup; a null
        /// LastGroup reads as the Null code.
        /// </summary>
        protected short EndDayGrp_No
        {
            get
            {
                var group = employeeWorkData.LastGroup;
                if (group != null) return group.Startday_Grp;
                return (short)ReturnValueEnumeration.Null; ;
            }
            set
            {
                employeeWorkData.LastGroup.Startday_Grp = value;
            }
        }
        #endregion
        #region Protected_Another_Business_Method
        /// <summary>
        /// These day-level properties read PresentDayInfo with no employee or null check, so they
        /// need employeeWorkData and its PresentDayInfo to exist.
        /// </summary>
        protected int Morning_S
        {
            get => employeeWorkData.PresentDayInfo.MorningCardex;
            set => employeeWorkData.PresentDayInfo.MorningCardex = value;
        }
        protected int Afternon_S
        {
            get => employeeWorkData.PresentDayInfo.AfternonCardex;
            set => employeeWorkData.PresentDayInfo.AfternonCardex = value;
        }
        protected int Night_S
        {
            get => employeeWorkData.PresentDayInfo.NightCardex;
            set => employeeWorkData.PresentDayInfo.NightCardex = value;
        }
        protected bool Dec_Mor
        {
            get => employeeWorkData.PresentDayInfo.DecMor;
            set => employeeWorkData.PresentDayInfo.DecMor = value;
        }
        protected bool AutoCardex
        {
            get => employeeWorkData.PresentDayInfo.AutoCardex;
            set => employeeWorkData.PresentDayInfo.AutoCardex = value;
        }
        protected bool BimMorAutoInc
        {
            get => employeeWorkData.PresentDayInfo.BimMorAutoInc;
            set => employeeWorkData.PresentDayInfo.BimMorAutoInc = value;
        }
        protected bool ZayemanMorAutoInc
        {
            get => employeeWorkData.PresentDayInfo.ZayemanMorAutoInc;
            set => employeeWorkData.PresentDayInfo.ZayemanMorAutoInc = value;
        }
        protected bool Janbaz_Hol
        {
            get => employeeWorkData.PresentDayInfo.Janbaz_Hol;
            set => employeeWorkData.PresentDayInfo.Janbaz_Hol = value;
        }

        protected bool Peldavia_Shabka
        {
            get => employeeWorkData.PresentDayInfo.Peldavia_Shabka;
            set => employeeWorkData.PresentDayInfo.Peldavia_Shabka = value;
        }
        /// <summary>
        /// Maps to the day's Na3_Day member, not to a member with the property's own name.
        /// </summary>
        protected bool Sh3_Shabka
        {
            get => employeeWorkData.PresentDayInfo.Na3_Day;
            set => employeeWorkData.PresentDayInfo.Na3_Day = value;
        }
        protected short MorWorkType
        {
            get => employeeWorkData.PresentDayInfo.MorWorkType;
            set => employeeWorkData.PresentDayInfo.MorWorkType = value;
        }
        protected short MissionWorkType
        {
            get => employeeWorkData.PresentDayInfo.MissionWorkType;
            set => employeeWorkData.PresentDayInfo.MissionWorkType = value;
        }
        protected bool Abs2R_Ez
        {
            get => employeeWorkData.PresentDayInfo.Abs2R_Ez;
            set => employeeWorkData.PresentDayInfo.Abs2R_Ez = value;
        }
        /// <summary>
        /// The only property in this group that goes through CurrentDayInfo; the rest use
        /// PresentDayInfo.
        /// </summary>
        protected bool Pos_Need
        {
            get => employeeWorkData.CurrentDayInfo.Pos_Need;
            set => employeeWorkData.CurrentDayInfo.Pos_Need = value;
        }
        /// <summary>
        /// Exposes the day's MorDebt counter under a different casing.
        /// </summary>
        protected int Mor_Debt
        {
            get => employeeWorkData.PresentDayInfo.MorDebt;
            set => employeeWorkData.PresentDayInfo.MorDebt = value;
        }
        #endregion
    }
}
