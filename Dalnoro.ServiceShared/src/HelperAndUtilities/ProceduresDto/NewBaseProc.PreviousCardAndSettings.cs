/*
 * Exposes card, day-index, group-day and work-setting values held in employeeWorkData as protected
 * properties, so routines can read and write them like plain fields. Card values come from
 * CardRelatedInfo.NewCalculationDataFileInfo: when it is null, getters return a sentinel
 * (NullShort, null, false or None) and setters quietly skip the write. Day indexes, group numbers
 * and settings have no such guard, so the objects behind them must already be loaded. All writes
 * go into employeeWorkData, so later reads through these properties see the new values.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class NewBaseProc : CustomRoutineBase
    {
        /// <summary>
        /// Code can test the result against PersianDateDefinitions.NullShort instead of
        /// null-checking the card record itself. A value assigned while there is no record is lost
        /// without any error.
        /// </summary>
        protected short P_TimePOrginal
        {
            get { return employeeWorkData.CardRelatedInfo.NewCalculationDataFileInfo == null ? PersianDateDefinitions.NullShort : employeeWorkData.CardRelatedInfo.NewCalculationDataFileInfo.TimePOrginal; }
            set
            {
                if (employeeWorkData.CardRelatedInfo.NewCalculationDataFileInfo != null)
                    employeeWorkData.CardRelatedInfo.NewCalculationDataFileInfo.TimePOrginal = value;
            }
        }

        protected short P_Duration
        {
            get { return employeeWorkData.CardRelatedInfo.NewCalculationDataFileInfo == null ? PersianDateDefinitions.NullShort : employeeWorkData.CardRelatedInfo.NewCalculationDataFileInfo.Duration; }
            set
            {
                if (employeeWorkData.CardRelatedInfo.NewCalculationDataFileInfo != null)
                    employeeWorkData.CardRelatedInfo.NewCalculationDataFileInfo.Duration = value;
            }
        }

        /// <summary>
        /// DurationP is nullable, so "no card record" and "record with no DurationP" both read as
        /// null and can't be told apart here.
        /// </summary>
        protected short? P_DurationP
        {
            get { return employeeWorkData.CardRelatedInfo.NewCalculationDataFileInfo == null ? null : employeeWorkData.CardRelatedInfo.NewCalculationDataFileInfo.DurationP; }
            set
            {
                if (employeeWorkData.CardRelatedInfo.NewCalculationDataFileInfo != null)
                    employeeWorkData.CardRelatedInfo.NewCalculationDataFileInfo.DurationP = value;
            }
        }

        /// <summary>
        /// The &amp;&amp; short-circuits on a missing record, so false means either there is no
        /// record or Modify is not set.
        /// </summary>
        protected bool P_Modify
        {
            get { return employeeWorkData.CardRelatedInfo.NewCalculationDataFileInfo != null && employeeWorkData.CardRelatedInfo.NewCalculationDataFileInfo.Modify; }
            set
            {
                if (employeeWorkData.CardRelatedInfo.NewCalculationDataFileInfo != null)
                    employeeWorkData.CardRelatedInfo.NewCalculationDataFileInfo.Modify = value;
            }
        }

        protected bool P_PrevDay
        {
            get { return employeeWorkData.CardRelatedInfo.NewCalculationDataFileInfo != null && employeeWorkData.CardRelatedInfo.NewCalculationDataFileInfo.PrevDay; }
            set
            {
                if (employeeWorkData.CardRelatedInfo.NewCalculationDataFileInfo != null)
                    employeeWorkData.CardRelatedInfo.NewCalculationDataFileInfo.PrevDay = value;
            }
        }

        /// <summary>
        /// P_StatusEnum and P_Status read and write the same Status field. For example, setting
        /// P_Status = 3 stores (CardNumberEnumeration)3, which P_StatusEnum then returns. C# does
        /// not check that a cast number is a defined enum member.
        /// </summary>
        protected CardNumberEnumeration P_StatusEnum
        {
            get { return employeeWorkData.CardRelatedInfo.NewCalculationDataFileInfo == null ? CardNumberEnumeration.None : employeeWorkData.CardRelatedInfo.NewCalculationDataFileInfo.Status; }
            set
            {
                if (employeeWorkData.CardRelatedInfo.NewCalculationDataFileInfo != null)
                    employeeWorkData.CardRelatedInfo.NewCalculationDataFileInfo.Status = value;
            }
        }

        /// <summary>
        /// A missing record reads as NullShort here but as CardNumberEnumeration.None through
        /// P_StatusEnum. Numeric comparisons should therefore check for NullShort.
        /// </summary>
        protected short P_Status
        {
            get { return employeeWorkData.CardRelatedInfo.NewCalculationDataFileInfo == null ? PersianDateDefinitions.NullShort : (short)employeeWorkData.CardRelatedInfo.NewCalculationDataFileInfo.Status; }
            set
            {
                if (employeeWorkData.CardRelatedInfo.NewCalculationDataFileInfo != null)
                    employeeWorkData.CardRelatedInfo.NewCalculationDataFileInfo.Status = (CardNumberEnumeration)value;
            }
        }

        /// <summary>
        /// CardRelatedInfo.P_DayIndex is nullable, and .Value throws InvalidOperationException
        /// while it is null. It must be assigned before the first read. The setter always stores a
        /// non-null int.
        /// </summary>
        protected int P_DayIndex
        {
            get
            {
                int? sd = employeeWorkData.CardRelatedInfo.P_DayIndex;
                return sd.Value;
            }
            set
            {
                employeeWorkData.CardRelatedInfo.P_DayIndex = value;
            }
        }

        /// <summary>
        /// Same rule as P_DayIndex: reading requires CardRelatedInfo.C_DayIndex to hold a value.
        /// </summary>
        protected int C_DayIndex
        {
            get
            {
                int? sd = employeeWorkData.CardRelatedInfo.C_DayIndex;
                return sd.Value;
            }
            set
            {
                employeeWorkData.CardRelatedInfo.C_DayIndex = value;
            }
        }

        /// <summary>
        /// Unlike the two day indexes above, null passes through unchanged. Callers therefore see
        /// and must handle the "no absent-day start" case themselves.
        /// </summary>
        protected int? StartIndexOfAbsentDay
        {
            get
            {
                return employeeWorkData.CardRelatedInfo.StartIndexOfAbsentDay;
            }
            set
            {
                employeeWorkData.CardRelatedInfo.StartIndexOfAbsentDay = value;
            }
        }

        /// <summary>
        /// The getter falls back to NullShort when StartGroupDayRelatedInfo is null. The setter
        /// writes straight into it, so the object must exist before a group number is assigned.
        /// </summary>
        protected short StartDayGrp_No
        {
            get
            {
                NewCalculationGroupDayRelatedInfo sd = employeeWorkData.StartGroupDayRelatedInfo;
                return sd == null ? PersianDateDefinitions.NullShort : sd.Grp_No;
            }
            set
            {
                employeeWorkData.StartGroupDayRelatedInfo.Grp_No = value;
            }
        }

        /// <summary>
        /// The same null rule as StartDayGrp_No applies, here to EndGroupDayRelatedInfo.
        /// </summary>
        protected short EndDayGrp_No
        {
            get
            {
                NewCalculationGroupDayRelatedInfo sd = employeeWorkData.EndGroupDayRelatedInfo;
                return sd == null ? PersianDateDefinitions.NullShort : sd.Grp_No;
            }
            set
            {
                employeeWorkData.EndGroupDayRelatedInfo.Grp_No = value;
            }
        }

        /// <summary>
        /// From here on, each property forwards to employeeWorkData.SystemWorkSetting with no null
        /// check. That settings object must be loaded before any of them is read or written.
        /// </summary>
        protected int Morning_S
        {
            get { return employeeWorkData.SystemWorkSetting.Morning_S; }
            set { employeeWorkData.SystemWorkSetting.Morning_S = value;}
        }

        protected int Afternon_S
        {
            get { return employeeWorkData.SystemWorkSetting.Afternon_S; }
            set { employeeWorkData.SystemWorkSetting.Afternon_S = value; }
        }

        protected int Night_S
        {
            get { return employeeWorkData.SystemWorkSetting.Night_S; }
            set { employeeWorkData.SystemWorkSetting.Night_S = value; }
        }

        /// <summary>
        /// The boolean settings from here on are returned exactly as loaded. No default is
        /// substituted and no flag depends on another here.
        /// </summary>
        protected bool Dec_Mor
        {
            get { return employeeWorkData.SystemWorkSetting.Dec_Mor; }
            set { employeeWorkData.SystemWorkSetting.Dec_Mor = value; }
        }

        protected bool AutoCardex
        {
            get { return employeeWorkData.SystemWorkSetting.AutoCardex; }
            set { employeeWorkData.SystemWorkSetting.AutoCardex = value; }
        }

        protected bool BimMorAutoInc
        {
            get { return employeeWorkData.SystemWorkSetting.BimMorAutoInc; }
            set { employeeWorkData.SystemWorkSetting.BimMorAutoInc = value; }
        }

        protected bool ZayemanMorAutoInc
        {
            get { return employeeWorkData.SystemWorkSetting.ZayemanMorAutoInc; }
            set { employeeWorkData.SystemWorkSetting.ZayemanMorAutoInc = value; }
        }

        protected bool Janbaz_Hol
        {
            get { return employeeWorkData.SystemWorkSetting.Janbaz_Hol; }
            set { employeeWorkData.SystemWorkSetting.Janbaz_Hol = value; }
        }

        protected bool Peldavia_Shabka
        {
            get { return employeeWorkData.SystemWorkSetting.Peldavia_Shabka; }
            set { employeeWorkData.SystemWorkSetting.Peldavia_Shabka = value; }
        }

        protected bool Sh3_Shabka
        {
            get { return employeeWorkData.SystemWorkSetting.Sh3_Shabka; }
            set { employeeWorkData.SystemWorkSetting.Sh3_Shabka = value; }
        }

        /// <summary>
        /// MorWorkType and MissionWorkType are stored as short, the same type as the card fields
        /// above.
        /// </summary>
        protected short MorWorkType
        {
            get { return employeeWorkData.SystemWorkSetting.MorWorkType; }
            set { employeeWorkData.SystemWorkSetting.MorWorkType = value; }
        }

        protected short MissionWorkType
        {
            get { return employeeWorkData.SystemWorkSetting.MissionWorkType; }
            set { employeeWorkData.SystemWorkSetting.MissionWorkType = value; }
        }

        protected bool Abs2R_Ez
        {
            get { return employeeWorkData.SystemWorkSetting.Abs2R_Ez; }
            set { employeeWorkData.SystemWorkSetting.Abs2R_Ez = value; }
        }

        /// <summary>
        /// Pos_Need is the one setting taken from PersonnelWorkTypeWorkSetting rather than
        /// SystemWorkSetting, so that object must also be loaded.
        /// </summary>
        protected bool Pos_Need
        {
            get { return employeeWorkData.PersonnelWorkTypeWorkSetting.Pos_Need; }
            set { employeeWorkData.PersonnelWorkTypeWorkSetting.Pos_Need = value; }
        }

        /// <summary>
        /// Mor_Debt and the meal times below are plain ints with no range or unit check in this
        /// class. Whatever is assigned is kept as given.
        /// </summary>
        protected int Mor_Debt
        {
            get { return employeeWorkData.SystemWorkSetting.Mor_Debt; }
            set { employeeWorkData.SystemWorkSetting.Mor_Debt = value; }
        }

        /// <summary>
        /// Lunch_Time, Diner_Time and BreakFast_Time are independent values. Setting one does not
        /// change the others.
        /// </summary>
        protected int Lunch_Time
        {
            get { return employeeWorkData.SystemWorkSetting.Lunch_Time; }
            set { employeeWorkData.SystemWorkSetting.Lunch_Time = value; }
        }

        protected int Diner_Time
        {
            get { return employeeWorkData.SystemWorkSetting.Diner_Time; }
            set { employeeWorkData.SystemWorkSetting.Diner_Time = value; }
        }

        protected int BreakFast_Time
        {
            get { return employeeWorkData.SystemWorkSetting.BreakFast_Time; }
            set { employeeWorkData.SystemWorkSetting.BreakFast_Time = value; }
        }

        /// <summary>
        /// Fard_Absnt is the last pass-through to SystemWorkSetting and, like the rest, has no null
        /// guard.
        /// </summary>
        protected bool Fard_Absnt
        {
            get { return employeeWorkData.SystemWorkSetting.Fard_Absnt; }
            set { employeeWorkData.SystemWorkSetting.Fard_Absnt = value; }
        }
    }
}
