/*
 * Exposes per-employee working-rule settings to BaseProc and its subclasses as typed properties
 * that hold no state of their own. Every getter passes employeeWorkData through Singletons.Channel
 * and hands the result to one Singletons delegate. Every setter does the same with a different
 * delegate plus the new value. Because Channel is called on each access, the properties act on
 * whatever employeeWorkData refers to at that moment, and nothing is cached between calls.
 */
using System;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
   public partial class BaseProc : CustomRoutineBase
    {

        /// <summary>
        /// Read and write go through separate delegates, so whether a value set here reads back
        /// unchanged depends on those two delegates, not on this class. A compound assignment such
        /// as Lunch_Time += 30 runs the getter and then the setter, calling Channel twice. A
        /// current 60 is read through SingletonHolder1044, and 90 is written through
        /// InstanceHolder1254.
        /// </summary>
        protected Int32 Lunch_Time { get { return Singletons.SingletonHolder1044.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.InstanceHolder1254.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        protected Int32 Diner_Time { get { return Singletons.SingletonHolder1009.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.InstanceHolder392.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        protected Int32 BreakFast_Time { get { return Singletons.SingletonHolder0522.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.BreakFastTimeWriter.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        /// <summary>
        /// Fard_Absnt, Fard_Abs_T and Fard_AbsntPartTime each have their own delegate pair, and
        /// nothing in these accessors ties one to another. Any rule linking them must be kept by
        /// the code that sets them.
        /// </summary>
        protected Boolean Fard_Absnt { get { return Singletons.Willow5.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.SharedHolder1052.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        protected Boolean Fard_Abs_T { get { return Singletons.InstanceHolder119.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.InstanceHolder1147.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        protected Boolean Fard_AbsntPartTime { get { return Singletons.FardAbsntPartTimeReader.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.SingletonHolder08611.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        /// <summary>
        /// Nowbat_Need sits apart from Min_Nbt_Sh and the Peldavia_* flags below. Each has its own
        /// reader and writer, so no setter here changes another one.
        /// </summary>
        protected Boolean Nowbat_Need { get { return Singletons.SingletonHolder0687.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.BrushCache.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        /// <summary>
        /// Min_Nbt_Sh is passed on without any range check, so zero or negative values reach the
        /// writer delegate exactly as given.
        /// </summary>
        protected Int32 Min_Nbt_Sh { get { return Singletons.SingletonHolder12510.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.InstanceHolder0978.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        /// <summary>
        /// Each Peldavia_* flag from here through Peldavia_Este uses its own reader and writer. The
        /// accessors add no grouping, so code that sets several of them must set each one
        /// explicitly.
        /// </summary>
        protected Boolean Peldavia_Haft { get { return Singletons.Token076.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.ValueToken127.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        protected Boolean Peldavia_Mors { get { return Singletons.Sentinel712.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.Outcrop.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        protected Boolean Peldavia_Bh { get { return Singletons.InstanceHolder0437.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.SingletonSlot055.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        protected Boolean Peldavia_Abs { get { return Singletons.PeldaviaAbsReader.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.SingletonHolder11012.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        protected Boolean Peldavia_S_Abs { get { return Singletons.Ember2.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.PeldaviaSAbsWriter.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        protected Boolean Peldavia_Bim { get { return Singletons.PeldaviaBimReader.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.InstanceHolder1092.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        protected Boolean Peldavia_S_Mor { get { return Singletons.ValueHolder016.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.HolderOrbit.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        protected Boolean Peldavia_S_Bh { get { return Singletons.SingletonHolder0839.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.Lantern2.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        protected Boolean Peldavia_Za { get { return Singletons.SingletonHolder0084.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.TreeNodeView.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        protected Boolean Peldavia_Este { get { return Singletons.InstanceHolder1098.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.Mica.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        /// <summary>
        /// DayProc, MonthProc, InProc and OutProc each cost a Channel call plus a reader call per
        /// test. If employeeWorkData may be reassigned between tests, reading each one once into a
        /// local gives a single consistent snapshot.
        /// </summary>
        protected Boolean DayProc { get { return Singletons.Sentinel10.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.SingletonSlot058.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        protected Boolean MonthProc { get { return Singletons.SingletonHolder1193.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.Pebble5.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        protected Boolean InProc { get { return Singletons.InProcReader.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.SingletonHolder28.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        protected Boolean OutProc { get { return Singletons.SentinelHolder102.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.Yardarm.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        protected Int32 Time_Service { get { return Singletons.Unit.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.InstanceHolder0123.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        /// <summary>
        /// Nof_Service is Int16, so an int expression needs a cast before assignment. In an
        /// unchecked context, (short)40000 becomes -25536 and Nof_Service++ from 32767 gives
        /// -32768; a checked context throws OverflowException instead.
        /// </summary>
        protected Int16 Nof_Service { get { return Singletons.NofServiceReader.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.InstanceHolder0368.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        protected Boolean F_C_Delay { get { return Singletons.SentinelHolder34.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.InstanceHolder101.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        protected Boolean Abs_S_Mor { get { return Singletons.SingletonHolder0976.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.Sentinel252.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        protected Boolean Mor_Adi_K { get { return Singletons.Quill6.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.Velvet2.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        /// <summary>
        /// Toggling with BackupOnServer = !BackupOnServer reads through Marker067 and writes
        /// through SingletonHolder06, so the toggle is only as consistent as those two delegates
        /// are with each other.
        /// </summary>
        protected Boolean BackupOnServer { get { return Singletons.Marker067.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.SingletonHolder06.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        protected Boolean RelationDataBase { get { return Singletons.InstanceHolder0498.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.InstanceHolder6.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        protected Int32 Inc_Work { get { return Singletons.SingletonHolder1294.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.ValueHolder0392.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        /// <summary>
        /// MonthAbsJobran pairs by name with MonthAbsJobranType, and DailyDelayJobran with
        /// DailyDelayJobranType, but the accessors do not link them. Changing an amount leaves its
        /// type untouched, so the caller must set both when both change.
        /// </summary>
        protected Int32 MonthAbsJobran { get { return Singletons.Sentinel32.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.InstanceHolder0848.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        protected Int16 MonthAbsJobranType { get { return Singletons.Token002.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.SingletonHolder942.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        protected Int32 DailyDelayJobran { get { return Singletons.SingletonHolder70.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.SingletonHolder0017.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        protected Int16 DailyDelayJobranType { get { return Singletons.ValueHolder0372.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.Arbor.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        protected Int32 Nega_Mor { get { return Singletons.SharedHolder1262.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.InstanceHolder0142.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        /// <summary>
        /// Breakfast_S/E, Lunch_S/E and Diner_S/E are read and written separately from
        /// BreakFast_Time, Lunch_Time and Diner_Time. This class neither checks that a start lies
        /// below its end nor recomputes a *_Time value when a bound changes. For example, Lunch_S =
        /// 780 with Lunch_E = 720 is passed on as given.
        /// </summary>
        protected Int32 Breakfast_S { get { return Singletons.StaticHolder105.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.StaticHolder87.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        protected Int32 Breakfast_E { get { return Singletons.SingletonHolder0669.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.SingletonHolder0559.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        protected Int32 Lunch_S { get { return Singletons.SingletonHolder121.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.LunchSWriter.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        protected Int32 Lunch_E { get { return Singletons.SingletonHolder1267.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.ValueToken062.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        protected Int32 Diner_S { get { return Singletons.DinerSReader.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.Sentinel004.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        protected Int32 Diner_E { get { return Singletons.SingletonHolder0610.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.SingletonHolder1099.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        /// <summary>
        /// Max_Mo_Sha is not clamped here; any Int32 value goes straight to Estuary3.
        /// </summary>
        protected Int32 Max_Mo_Sha { get { return Singletons.InstanceHolder19.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.Estuary3.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        protected Boolean Mor_S_HolidayW { get { return Singletons.InstanceHolder0514.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.MorSHolidayWWriter.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        /// <summary>
        /// OneCardAbsType is Int16 like the other *Type properties. A constant such as 2 assigns
        /// without a cast, but an int variable needs an explicit (short) conversion.
        /// </summary>
        protected Int16 OneCardAbsType { get { return Singletons.SingletonHolder0685.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.OneCardAbsTypeWriter.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        /// <summary>
        /// RestingEzIsValid and RestingMorIsValid, like every property above, are not cached. A
        /// value set here is seen by later reads only as far as the paired reader delegate returns
        /// it.
        /// </summary>
        protected Boolean RestingEzIsValid { get { return Singletons.Token115.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.Sierra.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
        protected Boolean RestingMorIsValid { get { return Singletons.SharedHolder041.Invoke(Singletons.Channel.Invoke(employeeWorkData)); } set { Singletons.InstanceHolder80.Invoke(Singletons.Channel.Invoke(employeeWorkData), value); } }
    }
}
