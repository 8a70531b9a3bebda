/*
 * Gives the NewHourlyBaseProc routine named, protected access to settings held on
 * employeeWorkData, without storing anything itself. Each getter and setter reads or writes the
 * field of the same name on employeeWorkData.DayUnifiedData, except Pos_Need, which uses
 * employeeWorkData.CommonUnifiedData, and MorAdiK, which maps to Mor_Adi_K. Because the values
 * live in that data object, a change made through a property is seen by code that reads the object
 * directly, and the reverse also holds. employeeWorkData and the object behind each property must
 * be assigned before the property is used, or the access throws a NullReferenceException. No
 * property validates, clamps or converts its value.
 */
using System;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class NewHourlyBaseProc : CustomRoutineBase
    {
        #region Bim_Mor_Auto_Inc
        /// <summary>
        /// The flag holds whatever value DayUnifiedData holds. Nothing in this code resets it, so a
        /// value assigned earlier stays until it is assigned again, here or on the object.
        /// </summary>
        protected Boolean BimMorAutoInc
        {
            get { return employeeWorkData.DayUnifiedData.BimMorAutoInc; }
            set { employeeWorkData.DayUnifiedData.BimMorAutoInc = value; }
        }
        #endregion

        #region Zayeman_Mor_Auto_Inc
        protected Boolean ZayemanMorAutoInc
        {
            get { return employeeWorkData.DayUnifiedData.ZayemanMorAutoInc; }
            set { employeeWorkData.DayUnifiedData.ZayemanMorAutoInc = value; }
        }
        #endregion

        #region Janbaz_Hol
        /// <summary>
        /// The property name matches the underlying field name exactly. If one is renamed without
        /// the other, the build fails and the behavior does not change.
        /// </summary>
        protected Boolean Janbaz_Hol
        {
            get { return employeeWorkData.DayUnifiedData.Janbaz_Hol; }
            set { employeeWorkData.DayUnifiedData.Janbaz_Hol = value; }
        }
        #endregion

        #region Peldavia_Shabka
        protected Boolean Peldavia_Shabka
        {
            get { return employeeWorkData.DayUnifiedData.Peldavia_Shabka; }
            set { employeeWorkData.DayUnifiedData.Peldavia_Shabka = value; }
        }
        #endregion

        #region Sh3_Shabka
        protected Boolean Sh3_Shabka
        {
            get { return employeeWorkData.DayUnifiedData.Sh3_Shabka; }
            set { employeeWorkData.DayUnifiedData.Sh3_Shabka = value; }
        }
        #endregion

        #region MorWorkType
        /// <summary>
        /// This is Int16, so its range is -32768 to 32767. Assigning an Int32 needs an explicit
        /// cast, and in an unchecked context 40000 wraps to -25536 before it reaches the setter.
        /// </summary>
        protected Int16 MorWorkType
        {
            get { return employeeWorkData.DayUnifiedData.MorWorkType; }
            set { employeeWorkData.DayUnifiedData.MorWorkType = value; }
        }
        #endregion

        #region MissionWorkType

        /// <summary>
        /// Like MorWorkType, this is an Int16 stored without a check, so code that branches on its
        /// value sees exactly what was last assigned.
        /// </summary>
        protected Int16 MissionWorkType
        {
            get { return employeeWorkData.DayUnifiedData.MissionWorkType; }
            set { employeeWorkData.DayUnifiedData.MissionWorkType = value; }
        }
        #endregion

        #region Abs2R_Ez
        protected Boolean Abs2R_Ez
        {
            get { return employeeWorkData.DayUnifiedData.Abs2R_Ez; }
            set { employeeWorkData.DayUnifiedData.Abs2R_Ez = value; }
        }
        #endregion

        #region Pos_Need
        /// <summary>
        /// The value lives on CommonUnifiedData, so replacing or clearing DayUnifiedData leaves it
        /// unchanged. For the same reason, it can throw only if CommonUnifiedData is null, even
        /// when DayUnifiedData is set.
        /// </summary>
        protected Boolean Pos_Need
        {
            get { return employeeWorkData.CommonUnifiedData.Pos_Need; }
            set { employeeWorkData.CommonUnifiedData.Pos_Need = value; }
        }
        #endregion

        #region Mor_Debt 
        /// <summary>
        /// The setter stores zero and negative values as given. No floor or ceiling is applied
        /// here.
        /// </summary>
        protected Int32 Mor_Debt
        {
            get { return employeeWorkData.DayUnifiedData.Mor_Debt; }
            set { employeeWorkData.DayUnifiedData.Mor_Debt = value; }
        }
        #endregion

        #region Lunch_Time 
        /// <summary>
        /// Lunch_Time is a separate stored field, and assigning Lunch_S or Lunch_E below does not
        /// recompute it. If the total and the bounds are meant to agree, the code that changes one
        /// has to update the other itself.
        /// </summary>
        protected Int32 Lunch_Time
        {
            get { return employeeWorkData.DayUnifiedData.Lunch_Time; }
            set { employeeWorkData.DayUnifiedData.Lunch_Time = value; }
        }
        #endregion

        #region Diner_Time
        protected Int32 Diner_Time
        {
            get { return employeeWorkData.DayUnifiedData.Diner_Time; }
            set { employeeWorkData.DayUnifiedData.Diner_Time = value; }
        }
        #endregion

        #region BreakFast_Time 
        /// <summary>
        /// BreakFast_Time has a capital F, while Breakfast_S and Breakfast_E further down do not.
        /// They are distinct properties over distinct fields.
        /// </summary>
        protected Int32 BreakFast_Time
        {
            get { return employeeWorkData.DayUnifiedData.BreakFast_Time; }
            set { employeeWorkData.DayUnifiedData.BreakFast_Time = value; }
        }
        #endregion

        #region Fard_Absnt 
        /// <summary>
        /// Fard_Absnt, Fard_Abs_T and Fard_AbsntPartTime are three independent flags. Setting one
        /// does not change the others, and nothing here keeps them mutually exclusive.
        /// </summary>
        protected Boolean Fard_Absnt
        {
            get { return employeeWorkData.DayUnifiedData.Fard_Absnt; }
            set { employeeWorkData.DayUnifiedData.Fard_Absnt = value; }
        }
        #endregion

        #region Fard_Abs_T
        protected Boolean Fard_Abs_T
        {
            get { return employeeWorkData.DayUnifiedData.Fard_Abs_T; }
            set { employeeWorkData.DayUnifiedData.Fard_Abs_T = value; }
        }
        #endregion

        #region Fard_AbsntPartTime
        protected Boolean Fard_AbsntPartTime
        {
            get { return employeeWorkData.DayUnifiedData.Fard_AbsntPartTime; }
            set { employeeWorkData.DayUnifiedData.Fard_AbsntPartTime = value; }
        }
        #endregion

        #region Nowbat_Need
        protected Boolean Nowbat_Need
        {
            get { return employeeWorkData.DayUnifiedData.Nowbat_Need; }
            set { employeeWorkData.DayUnifiedData.Nowbat_Need = value; }
        }
        #endregion

        #region Min_Nbt_Sh
        /// <summary>
        /// This value is stored separately from the Nowbat_Need flag above. This code does not zero
        /// it when that flag is false.
        /// </summary>
        protected Int32 Min_Nbt_Sh
        {
            get { return employeeWorkData.DayUnifiedData.Min_Nbt_Sh; }
            set { employeeWorkData.DayUnifiedData.Min_Nbt_Sh = value; }
        }
        #endregion

        #region Peldavia_Haft
        /// <summary>
        /// Each Peldavia_ flag maps to its own field. Peldavia_S_Abs, Peldavia_S_Mor and
        /// Peldavia_S_Bh are separate from Peldavia_Abs, Peldavia_Mors and Peldavia_Bh, and
        /// Peldavia_Mors ends in s while Peldavia_S_Mor does not.
        /// </summary>
        protected Boolean Peldavia_Haft
        {
            get { return employeeWorkData.DayUnifiedData.Peldavia_Haft; }
            set { employeeWorkData.DayUnifiedData.Peldavia_Haft = value; }
        }
        #endregion

        #region Peldavia_Mors
        protected Boolean Peldavia_Mors
        {
            get { return employeeWorkData.DayUnifiedData.Peldavia_Mors; }
            set { employeeWorkData.DayUnifiedData.Peldavia_Mors = value; }
        }
        #endregion

        #region Peldavia_Bh
        protected Boolean Peldavia_Bh
        {
            get { return employeeWorkData.DayUnifiedData.Peldavia_Bh; }
            set { employeeWorkData.DayUnifiedData.Peldavia_Bh = value; }
        }
        #endregion

        #region Peldavia_Abs
        protected Boolean Peldavia_Abs
        {
            get { return employeeWorkData.DayUnifiedData.Peldavia_Abs; }
            set { employeeWorkData.DayUnifiedData.Peldavia_Abs = value; }
        }
        #endregion

        #region Peldavia_S_Abs
        protected Boolean Peldavia_S_Abs
        {
            get { return employeeWorkData.DayUnifiedData.Peldavia_S_Abs; }
            set { employeeWorkData.DayUnifiedData.Peldavia_S_Abs = value; }
        }
        #endregion

        #region Peldavia_Bim
        protected Boolean Peldavia_Bim
        {
            get { return employeeWorkData.DayUnifiedData.Peldavia_Bim; }
            set { employeeWorkData.DayUnifiedData.Peldavia_Bim = value; }
        }
        #endregion

        #region Peldavia_S_Mor
        protected Boolean Peldavia_S_Mor
        {
            get { return employeeWorkData.DayUnifiedData.Peldavia_S_Mor; }
            set { employeeWorkData.DayUnifiedData.Peldavia_S_Mor = value; }
        }
        #endregion

        #region Peldavia_S_Bh
        protected Boolean Peldavia_S_Bh
        {
            get { return employeeWorkData.DayUnifiedData.Peldavia_S_Bh; }
            set { employeeWorkData.DayUnifiedData.Peldavia_S_Bh = value; }
        }
        #endregion

        #region Peldavia_Za
        protected Boolean Peldavia_Za
        {
            get { return employeeWorkData.DayUnifiedData.Peldavia_Za; }
            set { employeeWorkData.DayUnifiedData.Peldavia_Za = value; }
        }
        #endregion

        #region Peldavia_Este
        protected Boolean Peldavia_Este
        {
            get { return employeeWorkData.DayUnifiedData.Peldavia_Este; }
            set { employeeWorkData.DayUnifiedData.Peldavia_Este = value; }
        }
        #endregion

        #region DayProc
        /// <summary>
        /// DayProc, MonthProc, InProc and OutProc are separate flags. These setters only store them
        /// and do not stop two of them from being true at the same time.
        /// </summary>
        protected Boolean DayProc
        {
            get { return employeeWorkData.DayUnifiedData.DayProc; }
            set { employeeWorkData.DayUnifiedData.DayProc = value; }
        }
        #endregion

        #region MonthProc
        protected Boolean MonthProc
        {
            get { return employeeWorkData.DayUnifiedData.MonthProc; }
            set { employeeWorkData.DayUnifiedData.MonthProc = value; }
        }
        #endregion

        #region InProc
        protected Boolean InProc
        {
            get { return employeeWorkData.DayUnifiedData.InProc; }
            set { employeeWorkData.DayUnifiedData.InProc = value; }
        }
        #endregion

        #region OutProc
        protected Boolean OutProc
        {
            get { return employeeWorkData.DayUnifiedData.OutProc; }
            set { employeeWorkData.DayUnifiedData.OutProc = value; }
        }
        #endregion

        #region Time_Service
        /// <summary>
        /// Time_Service is Int32 while Nof_Service below is Int16. In arithmetic, C# widens the
        /// Int16 to int, so Nof_Service 300 times Time_Service 200 gives 60000 with no Int16 wrap.
        /// Storing a result like that back into Nof_Service needs a cast and would overflow.
        /// </summary>
        protected Int32 Time_Service
        {
            get { return employeeWorkData.DayUnifiedData.Time_Service; }
            set { employeeWorkData.DayUnifiedData.Time_Service = value; }
        }
        #endregion

        #region Nof_Service
        protected Int16 Nof_Service
        {
            get { return employeeWorkData.DayUnifiedData.Nof_Service; }
            set { employeeWorkData.DayUnifiedData.Nof_Service = value; }
        }
        #endregion

        #region F_C_Delay
        protected Boolean F_C_Delay
        {
            get { return employeeWorkData.DayUnifiedData.F_C_Delay; }
            set { employeeWorkData.DayUnifiedData.F_C_Delay = value; }
        }
        #endregion

        #region Abs_S_Mor
        protected Boolean Abs_S_Mor
        {
            get { return employeeWorkData.DayUnifiedData.Abs_S_Mor; }
            set { employeeWorkData.DayUnifiedData.Abs_S_Mor = value; }
        }
        #endregion

        #region MorAdiK
        /// <summary>
        /// The property and field names differ here. To trace where this flag is read or written
        /// elsewhere, search for Mor_Adi_K as well as MorAdiK.
        /// </summary>
        protected Boolean MorAdiK
        {
            get { return employeeWorkData.DayUnifiedData.Mor_Adi_K; }
            set { employeeWorkData.DayUnifiedData.Mor_Adi_K = value; }
        }
        #endregion

        #region BackupOnServer
        /// <summary>
        /// The setter only stores this flag on DayUnifiedData, like its neighbours. Any effect of
        /// the flag depends on code that reads it.
        /// </summary>
        protected Boolean BackupOnServer
        {
            get { return employeeWorkData.DayUnifiedData.BackupOnServer; }
            set { employeeWorkData.DayUnifiedData.BackupOnServer = value; }
        }
        #endregion

        #region RelationDataBase
        protected Boolean RelationDataBase
        {
            get { return employeeWorkData.DayUnifiedData.RelationDataBase; }
            set { employeeWorkData.DayUnifiedData.RelationDataBase = value; }
        }
        #endregion

        #region Inc_Work
        protected Int32 Inc_Work
        {
            get { return employeeWorkData.DayUnifiedData.Inc_Work; }
            set { employeeWorkData.DayUnifiedData.Inc_Work = value; }
        }
        #endregion

        #region MonthAbsJobran
        /// <summary>
        /// MonthAbsJobran is an Int32 value paired with the Int16 MonthAbsJobranType below. The two
        /// are stored separately, and neither setter checks the other, so a value can be left with
        /// a stale type.
        /// </summary>
        protected Int32 MonthAbsJobran
        {
            get { return employeeWorkData.DayUnifiedData.MonthAbsJobran; }
            set { employeeWorkData.DayUnifiedData.MonthAbsJobran = value; }
        }
        #endregion

        #region MonthAbsJobranType
        protected Int16 MonthAbsJobranType
        {
            get { return employeeWorkData.DayUnifiedData.MonthAbsJobranType; }
            set { employeeWorkData.DayUnifiedData.MonthAbsJobranType = value; }
        }
        #endregion

        #region DailyDelayJobran
        /// <summary>
        /// DailyDelayJobran and DailyDelayJobranType follow the same split as the monthly pair
        /// above: the Int32 amount and the Int16 type are assigned independently.
        /// </summary>
        protected Int32 DailyDelayJobran
        {
            get { return employeeWorkData.DayUnifiedData.DailyDelayJobran; }
            set { employeeWorkData.DayUnifiedData.DailyDelayJobran = value; }
        }
        #endregion

        #region DailyDelayJobranType
        protected Int16 DailyDelayJobranType
        {
            get { return employeeWorkData.DayUnifiedData.DailyDelayJobranType; }
            set { employeeWorkData.DayUnifiedData.DailyDelayJobranType = value; }
        }
        #endregion

        #region Nega_Mor 
        /// <summary>
        /// The setter stores any sign. A negative value passes through unchanged.
        /// </summary>
        protected Int32 Nega_Mor 
        {
            get { return employeeWorkData.DayUnifiedData.Nega_Mor; }
            set { employeeWorkData.DayUnifiedData.Nega_Mor = value; }
        }
        #endregion

        #region Breakfast_S
        /// <summary>
        /// Breakfast_S and Breakfast_E are stored independently, with no check that the start is at
        /// or before the end.
        /// </summary>
        protected Int32 Breakfast_S
        {
            get { return employeeWorkData.DayUnifiedData.Breakfast_S; }
            set { employeeWorkData.DayUnifiedData.Breakfast_S = value; }
        }
        #endregion

        #region Breakfast_E
        protected Int32 Breakfast_E
        {
            get { return employeeWorkData.DayUnifiedData.Breakfast_E; }
            set { employeeWorkData.DayUnifiedData.Breakfast_E = value; }
        }
        #endregion

        #region Lunch_S
        /// <summary>
        /// The setters do not enforce that Lunch_S is at or before Lunch_E. For example, Lunch_S
        /// 780 with Lunch_E 720 is stored as is, so a span computed as Lunch_E minus Lunch_S comes
        /// out as -60.
        /// </summary>
        protected Int32 Lunch_S
        {
            get { return employeeWorkData.DayUnifiedData.Lunch_S; }
            set { employeeWorkData.DayUnifiedData.Lunch_S = value; }
        }
        #endregion

        #region Lunch_E
        protected Int32 Lunch_E
        {
            get { return employeeWorkData.DayUnifiedData.Lunch_E; }
            set { employeeWorkData.DayUnifiedData.Lunch_E = value; }
        }
        #endregion

    }
}
