/*
 * Exposes a block of per-employee work-rule settings as protected properties, each a thin
 * pass-through that holds no state of its own. Every getter turns the employeeWorkData field into
 * a key through WorkDataKeyResolver and hands that key to a reader delegate. Every setter resolves
 * the same key and passes it, with the new value, to a separate writer delegate. Pos_Need is the
 * one member that derives its key through InstanceHolder0386 instead. Nothing is cached, so each
 * access resolves the key again from employeeWorkData as it is at that moment.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Singletons;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto;

public partial class HourlyBaseProc : CustomRoutineBase
{
    #region [- Properties -]
    /// <summary>
    /// The reader and the writer are distinct delegates, so a written value reads back only if the
    /// two are wired to the same storage. When replacing either side of a property, change both
    /// together.
    /// </summary>
    protected bool Janbaz_Hol
    {
        // The key is computed inside the accessor on every call rather than held in a field, so
        // reassigning employeeWorkData redirects all later reads and writes of every property in
        // this block at once.
        get { return InstanceHolder001.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        // The setter passes value through unchanged, with no range or consistency check here, so
        // any validation has to live in the writer delegate or in the caller.
        set { SingletonHolder1323.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    protected bool Peldavia_Shabka
    {
        get { return Marker095.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { BriskHarbor.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    protected bool Sh3_Shabka
    {
        get { return InstanceHolder0765.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { Slate2.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    /// <summary>
    /// Declared as short, so the reader must yield a short and the writer must accept one. An int
    /// computed by a caller needs an explicit cast before assignment, and values outside -32768 to
    /// 32767 cannot pass through this property.
    /// </summary>
    protected short MorWorkType
    {
        get { return InvoiceToken.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { SentinelHolder64.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    protected short MissionWorkType
    {
        get { return SentinelHolder86.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { ValueHolder116.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    protected bool Abs2R_Ez
    {
        get { return Sentinel034.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { SingletonHolder0998.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    /// <summary>
    /// Unlike its neighbours, this property keys its reader and writer with InstanceHolder0386
    /// applied to employeeWorkData, so its value sits under a separately derived key. Switching it
    /// to WorkDataKeyResolver would change which record it reads and writes.
    /// </summary>
    protected bool Pos_Need
    {
        get { return Token034.Invoke(InstanceHolder0386.Invoke(employeeWorkData)); }
        set { Sentinel089.Invoke(InstanceHolder0386.Invoke(employeeWorkData), value); }
    }
    /// <summary>
    /// Like the bool and short settings, this int is read fresh on each access, so two reads on
    /// either side of a write to Mor_Debt may differ. Capture it in a local when a stable value is
    /// needed across a calculation.
    /// </summary>
    protected int Mor_Debt
    {
        get { return MorDebtReader.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { SentinelHolder03.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    /// <summary>
    /// Lunch_Time goes through its own reader and writer, separate from those of Lunch_S and
    /// Lunch_E further down, so assigning one of them does not change the others through this
    /// class.
    /// </summary>
    protected int Lunch_Time
    {
        get { return SingletonHolder1044.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { InstanceHolder1254.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    protected int Diner_Time
    {
        get { return SingletonHolder1009.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { InstanceHolder392.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    protected int BreakFast_Time
    {
        get { return SingletonHolder0522.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { BreakFastTimeWriter.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    /// <summary>
    /// Fard_Absnt, Fard_Abs_T and Fard_AbsntPartTime are three independent flags, each with its own
    /// delegate pair. Nothing here keeps them mutually exclusive, so setting one leaves the other
    /// two as they were.
    /// </summary>
    protected bool Fard_Absnt
    {
        get { return Willow5.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { SharedHolder1052.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    protected bool Fard_Abs_T
    {
        get { return InstanceHolder119.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { InstanceHolder1147.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    protected bool Fard_AbsntPartTime
    {
        get { return FardAbsntPartTimeReader.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { SingletonHolder08611.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    protected bool Nowbat_Need
    {
        get { return SingletonHolder0687.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { BrushCache.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    protected int Min_Nbt_Sh
    {
        get { return SingletonHolder12510.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { InstanceHolder0978.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    /// <summary>
    /// Each Peldavia_ flag, including Peldavia_Shabka above, is backed by its own delegate pair,
    /// and no accessor reads one flag to decide another. Any dependency between them has to be
    /// enforced by the routines that set them.
    /// </summary>
    protected bool Peldavia_Haft
    {
        get { return Token076.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { ValueToken127.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    protected bool Peldavia_Mors
    {
        get { return Sentinel712.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { Outcrop.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    protected bool Peldavia_Bh
    {
        get { return InstanceHolder0437.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { SingletonSlot055.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    protected bool Peldavia_Abs
    {
        get { return PeldaviaAbsReader.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { SingletonHolder11012.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    protected bool Peldavia_S_Abs
    {
        get { return Ember2.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { PeldaviaSAbsWriter.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    protected bool Peldavia_Bim
    {
        get { return PeldaviaBimReader.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { InstanceHolder1092.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    protected bool Peldavia_S_Mor
    {
        get { return ValueHolder016.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { HolderOrbit.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    protected bool Peldavia_S_Bh
    {
        get { return SingletonHolder0839.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { Lantern2.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    protected bool Peldavia_Za
    {
        get { return SingletonHolder0084.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { TreeNodeView.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    protected bool Peldavia_Este
    {
        get { return InstanceHolder1098.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { Mica.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    /// <summary>
    /// DayProc, MonthProc, InProc and OutProc are plain flags with no coupling in this class, so
    /// any combination of them can be true at once unless callers prevent it.
    /// </summary>
    protected bool DayProc
    {
        get { return Sentinel10.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { SingletonSlot058.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    protected bool MonthProc
    {
        get { return SingletonHolder1193.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { Pebble5.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    protected bool InProc
    {
        get { return InProcReader.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { SingletonHolder28.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    protected bool OutProc
    {
        get { return SentinelHolder102.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { Yardarm.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    protected int Time_Service
    {
        get { return Unit.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { InstanceHolder0123.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    /// <summary>
    /// Nof_Service is a short while Time_Service is an int, so arithmetic that mixes the two is
    /// promoted to int, and the result must be cast back to short before it is assigned here.
    /// </summary>
    protected short Nof_Service
    {
        get { return NofServiceReader.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { InstanceHolder0368.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    protected bool F_C_Delay
    {
        get { return SentinelHolder34.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { InstanceHolder101.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    protected bool Abs_S_Mor
    {
        get { return SingletonHolder0976.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { Sentinel252.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    protected bool Mor_Adi_K
    {
        get { return Quill6.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { Velvet2.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    protected bool BackupOnServer
    {
        get { return Marker067.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { SingletonHolder06.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    protected bool RelationDataBase
    {
        get { return InstanceHolder0498.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { InstanceHolder6.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    protected int Inc_Work
    {
        get { return SingletonHolder1294.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { ValueHolder0392.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    /// <summary>
    /// Each int amount here is paired with a short type setting: MonthAbsJobran with
    /// MonthAbsJobranType, and DailyDelayJobran with DailyDelayJobranType. The halves of each pair
    /// are read and written independently, and nothing here updates one when the other changes.
    /// </summary>
    protected int MonthAbsJobran
    {
        get { return Sentinel32.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { InstanceHolder0848.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    protected short MonthAbsJobranType
    {
        get { return Token002.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { SingletonHolder942.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    protected int DailyDelayJobran
    {
        get { return SingletonHolder70.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { SingletonHolder0017.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    protected short DailyDelayJobranType
    {
        get { return ValueHolder0372.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { Arbor.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    protected int Nega_Mor
    {
        get { return SharedHolder1262.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { InstanceHolder0142.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    /// <summary>
    /// Breakfast_S and Breakfast_E, like Lunch_S and Lunch_E, are separate ints with no ordering
    /// check between them. For example, Breakfast_E can be set below Breakfast_S without any error
    /// raised here.
    /// </summary>
    protected int Breakfast_S
    {
        get { return StaticHolder105.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { StaticHolder87.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    protected int Breakfast_E
    {
        get { return SingletonHolder0669.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { SingletonHolder0559.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    protected int Lunch_S
    {
        get { return SingletonHolder121.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { LunchSWriter.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    protected int Lunch_E
    {
        get { return SingletonHolder1267.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { ValueToken062.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    /// <summary>
    /// The same pass-through applies here: the key is resolved from employeeWorkData, then
    /// DinerSReader or Sentinel004 is invoked with it. Each read or write therefore costs two
    /// delegate calls.
    /// </summary>
    protected int Diner_S
    {
        get { return DinerSReader.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData)); }
        set { Sentinel004.Invoke(WorkDataKeyResolver.Invoke(employeeWorkData), value); }
    }
    #endregion
}
