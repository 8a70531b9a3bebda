/*
 * Exposes one employee's data for one calculation day through properties, starting from the
 * NewCalculationEmployeeWorkData that the constructor hands to the NewBaseProc base. Every getter
 * passes this instance to one or more Singletons members and returns their result. Every setter
 * passes this instance and the new value to a Singletons member, so the class declares no fields
 * of its own. Read-only properties supply inputs, while read/write ones carry values that
 * calculation code changes as it works through the day. DecKasr is the only method with its own
 * logic: it spends a given amount of time against amounts chosen by its KasrType arguments, in the
 * order they are listed, writes back what remains of each, and returns the unspent time.
 */
namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto;

/// <summary>
/// Where a property's value comes from and goes to is decided by the Singletons member it calls,
/// not by this class, so changing how a value is held means changing those members rather than
/// adding fields here.
/// </summary>
public class NewDayProcData : NewBaseProc
{
    /// <summary>
    /// Passes employeeWorkData straight to the base constructor and does nothing else; as the only
    /// constructor, it requires callers to supply that argument.
    /// </summary>
    public NewDayProcData(Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationEmployeeWorkData employeeWorkData) : base(employeeWorkData)
    {
    }

    /// <summary>
    /// Read-only: Emp_No and the properties after it up to Group1No return whatever their
    /// Singletons member yields for this instance, with no conversion in this class.
    /// </summary>
    public long Emp_No
    {
        get { return Singletons.SharedHolder0752.Invoke(this); }
    }

    /// <summary>
    /// Pos_No is nullable, so a missing value comes back as null rather than as a number; Sec_No
    /// and Servic_No below follow the same shape.
    /// </summary>
    public int? Pos_No
    {
        get { return Singletons.HandleTable.Invoke(this); }
    }

    public short Grp_No
    {
        get { return Singletons.InstanceHolder0934.Invoke(this); }
    }

    /// <summary>
    /// Group1No to Group5No each read a nullable int through their own Singletons member, then pass
    /// it by reference to the same InstanceHolder105 call to get a plain int, so all five treat a
    /// null group the same way and changing that call changes all five at once.
    /// </summary>
    public int Group1No
    {
        get
        {
            // Held in a local because the next call takes its argument by ref, and a method or
            // property result cannot be passed by reference directly.
            int? group = Singletons.Cedar2.Invoke(this);
            return Singletons.InstanceHolder105.Invoke(ref group);
        }
    }

    public int Group2No
    {
        get
        {
            int? group = Singletons.SingletonHolder69.Invoke(this);
            return Singletons.InstanceHolder105.Invoke(ref group);
        }
    }

    public int Group3No
    {
        get
        {
            int? group = Singletons.Delta4.Invoke(this);
            return Singletons.InstanceHolder105.Invoke(ref group);
        }
    }

    public int Group4No
    {
        get
        {
            int? group = Singletons.Verge.Invoke(this);
            return Singletons.InstanceHolder105.Invoke(ref group);
        }
    }

    public int Group5No
    {
        get
        {
            int? group = Singletons.Sentinel031.Invoke(this);
            return Singletons.InstanceHolder105.Invoke(ref group);
        }
    }

    public Dalnoro.SharedConcepts.DalnoroDefinitions.FixKarEnumeration Fix_KarEnum
    {
        get { return Singletons.InstanceHolder0957.Invoke(this); }
    }

    public int? Sec_No
    {
        get { return Singletons.SingletonHolder034.Invoke(this); }
    }

    public int? Servic_No
    {
        get { return Singletons.Nimbus.Invoke(this); }
    }

    /// <summary>
    /// The Singletons result is cast explicitly to IsUniqueEnumeration, and C# allows such a cast
    /// for any underlying value, so the property can return a value that matches no named enum
    /// member.
    /// </summary>
    public Dalnoro.SharedConcepts.DalnoroDefinitions.IsUniqueEnumeration Is_UniqEnum
    {
        get { return (Dalnoro.SharedConcepts.DalnoroDefinitions.IsUniqueEnumeration)Singletons.UserProfile.Invoke(this); }
    }

    /// <summary>
    /// Is_Janbaz and Janbaz_Tim are read separately; nothing here makes Janbaz_Tim depend on the
    /// flag, so callers decide whether the time matters when the flag is false.
    /// </summary>
    public bool Is_Janbaz
    {
        get { return Singletons.InstanceHolder0426.Invoke(this); }
    }

    public int Janbaz_Tim
    {
        get { return Singletons.Sentinel112.Invoke(this); }
    }

    public int Emp_Type
    {
        get { return Singletons.Sentinel050.Invoke(this); }
    }

    public int Emp_Sex
    {
        get { return Singletons.Zephyr4.Invoke(this); }
    }

    public Dalnoro.SharedConcepts.DalnoroDefinitions.FloatingTypeEnumeration FloatingTypeEnum
    {
        get { return Singletons.Copse.Invoke(this); }
    }

    public int MJobran
    {
        get { return Singletons.InstanceHolder3.Invoke(this); }
    }

    public int RJobran
    {
        get { return Singletons.Marker116.Invoke(this); }
    }

    public int Emp_Day_Max_De
    {
        get { return Singletons.SingletonHolder0542.Invoke(this); }
    }

    public int Emp_Day_Max_Hu
    {
        get { return Singletons.InstanceHolder1023.Invoke(this); }
    }

    /// <summary>
    /// FloatingState is read-only while the floating times and count after it can be set, so code
    /// using this object can adjust those values but cannot switch the state through it.
    /// </summary>
    public bool FloatingState
    {
        get { return Singletons.Marker062.Invoke(this); }
    }

    /// <summary>
    /// Read/write properties start here; the getter and setter use two different Singletons
    /// members, so a value set here is seen by the getter only if those members share where they
    /// keep it.
    /// </summary>
    public int DelayFloatingTime
    {
        get { return Singletons.InstanceHolder1203.Invoke(this); }
        set { Singletons.SingletonHolder089.Invoke(this, value); }
    }

    public int HurryFloatingTime
    {
        get { return Singletons.InstanceHolder0083.Invoke(this); }
        set { Singletons.InstanceHolder0718.Invoke(this, value); }
    }

    public int ExitFloatingTime
    {
        get { return Singletons.SharedHolder022.Invoke(this); }
        set { Singletons.Sentinel067.Invoke(this, value); }
    }

    public int MaxFloatingTime
    {
        get { return Singletons.SingletonHolder0366.Invoke(this); }
        set { Singletons.Marker066.Invoke(this, value); }
    }

    /// <summary>
    /// Typed short, unlike the int floating times around it, so an int assigned by a caller needs
    /// an explicit cast first.
    /// </summary>
    public short MaxFloatingCount
    {
        get { return Singletons.Token109.Invoke(this); }
        set { Singletons.SingletonHolder0505.Invoke(this, value); }
    }

    public bool FloatingToMor
    {
        get { return Singletons.StaticHolder13.Invoke(this); }
        set { Singletons.Orchard5.Invoke(this, value); }
    }

    /// <summary>
    /// SpecCode1Value to SpecCode10Value are ten separate read-only lookups, one Singletons member
    /// per slot, with no shared logic between them.
    /// </summary>
    public int SpecCode1Value
    {
        get { return Singletons.SingletonHolder1314.Invoke(this); }
    }

    public int SpecCode2Value
    {
        get { return Singletons.SingletonHolder10510.Invoke(this); }
    }

    public int SpecCode3Value
    {
        get { return Singletons.StaticHolder54.Invoke(this); }
    }

    public int SpecCode4Value
    {
        get { return Singletons.Sentinel17.Invoke(this); }
    }

    public int SpecCode5Value
    {
        get { return Singletons.BriskNook.Invoke(this); }
    }

    public int SpecCode6Value
    {
        get { return Singletons.Marker1192.Invoke(this); }
    }

    public int SpecCode7Value
    {
        get { return Singletons.StaticHolder83.Invoke(this); }
    }

    public int SpecCode8Value
    {
        get { return Singletons.SentinelHolder129.Invoke(this); }
    }

    public int SpecCode9Value
    {
        get { return Singletons.SharedHolder0342.Invoke(this); }
    }

    public int SpecCode10Value
    {
        get { return Singletons.SharedHolder0662.Invoke(this); }
    }

    public int BranchCode
    {
        get { return Singletons.Sentinel110.Invoke(this); }
    }

    /// <summary>
    /// Read through GroupNoReader, a different member from the one behind Grp_No, so this class
    /// does not make the two short properties agree.
    /// </summary>
    public short GroupNo
    {
        get { return Singletons.GroupNoReader.Invoke(this); }
    }

    /// <summary>
    /// C_IsRemezan, C_DayType and C_CalendarDayStatus are independent read-only lookups; nothing in
    /// this class reconciles one with another.
    /// </summary>
    public bool C_IsRemezan
    {
        get { return Singletons.IsRemezanReader.Invoke(this); }
    }

    public Dalnoro.SharedConcepts.DalnoroDefinitions.DayTypeEnumeration C_DayType
    {
        get { return Singletons.Sentinel020.Invoke(this); }
    }

    public CalenEnum C_CalendarDayStatus
    {
        get { return Singletons.ValueToken118.Invoke(this); }
    }

    /// <summary>
    /// Reads a nullable WorkDayEnum and turns it into a non-nullable value through Arbor2, which
    /// takes the nullable by reference, so how a null work program is handled lives entirely in
    /// that call.
    /// </summary>
    public WorkDayEnum C_WorkProgram
    {
        get
        {
            WorkDayEnum? workProgram = Singletons.Token120.Invoke(this);
            return Singletons.Arbor2.Invoke(ref workProgram);
        }
    }

    /// <summary>
    /// Returns the day's date from SharedHolder123, the same member C_Date reads, so the two start
    /// from one source.
    /// </summary>
    public MD.PersianDateTime.PersianDateTime C_DatePersain
    {
        get { return Singletons.SharedHolder123.Invoke(this); }
    }

    /// <summary>
    /// Derives an int from the date that C_DatePersain returns by handing it, through a local, by
    /// reference to SharedHolder0532; no date arithmetic happens in this class.
    /// </summary>
    public int C_Date
    {
        get
        {
            MD.PersianDateTime.PersianDateTime date = Singletons.SharedHolder123.Invoke(this);
            return Singletons.SharedHolder0532.Invoke(ref date);
        }
    }

    public short C_Sh_No
    {
        get { return Singletons.ValueHolder127.Invoke(this); }
    }

    public Dalnoro.SharedConcepts.DalnoroDefinitions.ShiftTypeEnumeration C_Shift_TypeEnum
    {
        get { return Singletons.InstanceHolder0812.Invoke(this); }
    }

    public int Day_Ser_No
    {
        get { return Singletons.SingletonHolder00111.Invoke(this); }
    }

    /// <summary>
    /// C_S_Time through Shift_RETime2 are read-only int values, each from its own Singletons
    /// member; none is checked against another here, so any start-before-end ordering is up to the
    /// source.
    /// </summary>
    public int C_S_Time
    {
        get { return Singletons.STimeReader.Invoke(this); }
    }

    public int C_E_Time
    {
        get { return Singletons.ShipmentHolder.Invoke(this); }
    }

    public int C_S2_Time
    {
        get { return Singletons.SingletonHolder0349.Invoke(this); }
    }

    public int C_E2_Time
    {
        get { return Singletons.InstanceHolder075.Invoke(this); }
    }

    public int C_ShiftPTime
    {
        get { return Singletons.SingletonSlot085.Invoke(this); }
    }

    public int C_Shift_Time
    {
        get { return Singletons.InstanceHolder1126.Invoke(this); }
    }

    public int C_Shift_Length
    {
        get { return Singletons.SingletonHolder11713.Invoke(this); }
    }

    public int Shift_GSTime1
    {
        get { return Singletons.SingletonHolder0074.Invoke(this); }
    }

    public int Shift_GETime1
    {
        get { return Singletons.SingletonHolder0067.Invoke(this); }
    }

    public int Shift_GSTime2
    {
        get { return Singletons.Nook6.Invoke(this); }
    }

    public int Shift_GETime2
    {
        get { return Singletons.SingletonHolder0289.Invoke(this); }
    }

    public int Shift_RSTime1
    {
        get { return Singletons.RSTime1Reader.Invoke(this); }
    }

    public int Shift_RETime1
    {
        get { return Singletons.InvoiceStamp.Invoke(this); }
    }

    public int Shift_RSTime2
    {
        get { return Singletons.Marker0072.Invoke(this); }
    }

    public int Shift_RETime2
    {
        get { return Singletons.SingletonHolder0039.Invoke(this); }
    }

    public int Shf_Max_Over
    {
        get { return Singletons.SharedHolder104.Invoke(this); }
    }

    public int MorMamType
    {
        get { return Singletons.SharedHolder028.Invoke(this); }
    }

    public bool OverType
    {
        get { return Singletons.SingletonHolder04311.Invoke(this); }
    }

    /// <summary>
    /// OverTime, OverPrevTime and OverAfterTime are nullable, unlike OverOutOfWork, and C# lifted
    /// arithmetic on a null int? yields null, so callers must handle the missing case before
    /// summing them.
    /// </summary>
    public int? OverTime
    {
        get { return Singletons.InstanceHolder0985.Invoke(this); }
    }

    public int? OverPrevTime
    {
        get { return Singletons.LexerState.Invoke(this); }
    }

    public int? OverAfterTime
    {
        get { return Singletons.OverAfterTimeReader.Invoke(this); }
    }

    public int OverOutOfWork
    {
        get { return Singletons.OverOutOfWorkReader.Invoke(this); }
    }

    public int H_S_Time
    {
        get { return Singletons.SingletonHolder662.Invoke(this); }
    }

    public int H_E_Time
    {
        get { return Singletons.ValueToken034.Invoke(this); }
    }

    /// <summary>
    /// P_DayIndex and C_DayIndex come from different members, and no relation between them is
    /// checked here.
    /// </summary>
    public int P_DayIndex
    {
        get { return Singletons.SingletonSlot046.Invoke(this); }
    }

    public int C_DayIndex
    {
        get { return Singletons.SingletonHolder0729.Invoke(this); }
    }

    public int Nof_5Shanb
    {
        get { return Singletons.SentinelHolder133.Invoke(this); }
    }

    public int Nof_Friday
    {
        get { return Singletons.SingletonHolder1318.Invoke(this); }
    }

    public int Nof_Holiday
    {
        get { return Singletons.NofHolidayReader.Invoke(this); }
    }

    public int ToT_Days
    {
        get { return Singletons.SingletonHolder0167.Invoke(this); }
    }

    /// <summary>
    /// Reads the date through PersianDateReader, not the SharedHolder123 member that C_Date uses,
    /// then takes the month via SingletonHolder0153; C_Year reads the same PersianDateReader
    /// member, so its month and year come from one source.
    /// </summary>
    public int C_Month
    {
        get
        {
            MD.PersianDateTime.PersianDateTime date = Singletons.PersianDateReader.Invoke(this);
            return Singletons.SingletonHolder0153.Invoke(ref date);
        }
    }

    public int C_Year
    {
        get
        {
            MD.PersianDateTime.PersianDateTime date = Singletons.PersianDateReader.Invoke(this);
            return Singletons.CYearReader.Invoke(ref date);
        }
    }

    /// <summary>
    /// Typed as CalculationDayAbsentStateEnumeration on both read and write, so a value set here
    /// reaches AbsentStateWriter without any conversion.
    /// </summary>
    public Dalnoro.SharedConcepts.DalnoroDefinitions.CalculationDayAbsentStateEnumeration AbsentState
    {
        get { return Singletons.SingletonHolder06811.Invoke(this); }
        set { Singletons.AbsentStateWriter.Invoke(this, value); }
    }

    /// <summary>
    /// BreakFastTimeHozor, LunchTimeHozor and DinnerTimeHozor are settable, unlike the read-only
    /// BreakFastS/E, LunchS/E and DinnerS/E further down, which this class only exposes.
    /// </summary>
    public int BreakFastTimeHozor
    {
        get { return Singletons.InstanceHolder06.Invoke(this); }
        set { Singletons.InstanceHolder0476.Invoke(this, value); }
    }

    public int LunchTimeHozor
    {
        get { return Singletons.ReceiptMarker.Invoke(this); }
        set { Singletons.Ulster.Invoke(this, value); }
    }

    public int DinnerTimeHozor
    {
        get { return Singletons.IntervalTree.Invoke(this); }
        set { Singletons.InstanceHolder0262.Invoke(this, value); }
    }

    public int Permit_Delay
    {
        get { return Singletons.Sentinel47.Invoke(this); }
        set { Singletons.Token006.Invoke(this, value); }
    }

    public int Permit_Hurry
    {
        get { return Singletons.ValueHolder1142.Invoke(this); }
        set { Singletons.StaticHolder32.Invoke(this, value); }
    }

    /// <summary>
    /// Mo_S_Sha through the Ez and Ezafe properties below are plain int pass-throughs with no range
    /// check, so negative or very large values reach the setter member unchanged.
    /// </summary>
    public int Mo_S_Sha
    {
        get { return Singletons.SingletonHolder0314.Invoke(this); }
        set { Singletons.Vessel.Invoke(this, value); }
    }

    public int Mo_S_Var
    {
        get { return Singletons.Sentinel812.Invoke(this); }
        set { Singletons.MoSVarWriter.Invoke(this, value); }
    }

    public int Mo_S_Ba1
    {
        get { return Singletons.HolderQuarry.Invoke(this); }
        set { Singletons.Marker0862.Invoke(this, value); }
    }

    public int Mo_S_Ba2
    {
        get { return Singletons.MoSBa2Reader.Invoke(this); }
        set { Singletons.MoSBa2Writer.Invoke(this, value); }
    }

    public int Mo_S_Bh1
    {
        get { return Singletons.InstanceHolder1353.Invoke(this); }
        set { Singletons.InstanceHolder092.Invoke(this, value); }
    }

    public int Mo_S_Bh2
    {
        get { return Singletons.SingletonHolder1210.Invoke(this); }
        set { Singletons.InstanceHolder0773.Invoke(this, value); }
    }

    public int Mo_S_Bh3
    {
        get { return Singletons.SingletonHolder0822.Invoke(this); }
        set { Singletons.SingletonHolder1006.Invoke(this, value); }
    }

    public int Mo_S_Jan
    {
        get { return Singletons.SingletonHolder78.Invoke(this); }
        set { Singletons.DuskyHarbor.Invoke(this, value); }
    }

    public int Mo_S_Tahs
    {
        get { return Singletons.InstanceHolder1072.Invoke(this); }
        set { Singletons.Token135.Invoke(this, value); }
    }

    public int Takhir_S
    {
        get { return Singletons.SingletonHolder852.Invoke(this); }
        set { Singletons.SingletonHolder001.Invoke(this, value); }
    }

    public int MovajahDelay
    {
        get { return Singletons.SingletonHolder0486.Invoke(this); }
        set { Singletons.SingletonHolder10410.Invoke(this, value); }
    }

    public int Ma_Saat1
    {
        get { return Singletons.SingletonHolder0768.Invoke(this); }
        set { Singletons.ValueToken134.Invoke(this, value); }
    }

    public int Ma_Saat2
    {
        get { return Singletons.Oxbow.Invoke(this); }
        set { Singletons.ValueHolder1132.Invoke(this, value); }
    }

    public int Ma_Saat3
    {
        get { return Singletons.SingletonHolder82.Invoke(this); }
        set { Singletons.SingletonHolder11013.Invoke(this, value); }
    }

    public int Ma_Saat4
    {
        get { return Singletons.ValueHolder111.Invoke(this); }
        set { Singletons.SentinelHolder114.Invoke(this, value); }
    }

    public int Ma_Saat5
    {
        get { return Singletons.InstanceHolder0582.Invoke(this); }
        set { Singletons.Sentinel081.Invoke(this, value); }
    }

    public int Ma_Saat6
    {
        get { return Singletons.Kestrel2.Invoke(this); }
        set { Singletons.MaSaat6Writer.Invoke(this, value); }
    }

    public int Prev_Ez
    {
        get { return Singletons.SingletonHolder0389.Invoke(this); }
        set { Singletons.StaticHolder109.Invoke(this, value); }
    }

    public int After_Ez
    {
        get { return Singletons.SingletonHolder0236.Invoke(this); }
        set { Singletons.Thicket2.Invoke(this, value); }
    }

    public int Bain_Ez
    {
        get { return Singletons.SingletonHolder0245.Invoke(this); }
        set { Singletons.SingletonHolder0654.Invoke(this, value); }
    }

    public int Prev_Ez2
    {
        get { return Singletons.InstanceHolder0482.Invoke(this); }
        set { Singletons.ProgressTracker.Invoke(this, value); }
    }

    public int After_Ez2
    {
        get { return Singletons.Marker049.Invoke(this); }
        set { Singletons.InstanceHolder053.Invoke(this, value); }
    }

    public int Bain_Ez2
    {
        get { return Singletons.HolderCitron.Invoke(this); }
        set { Singletons.BainEz2Writer.Invoke(this, value); }
    }

    public int Ezafe1
    {
        get { return Singletons.InstanceHolder172.Invoke(this); }
        set { Singletons.SingletonHolder0127.Invoke(this, value); }
    }

    public int Ezafe2
    {
        get { return Singletons.Jade4.Invoke(this); }
        set { Singletons.Quarry2.Invoke(this, value); }
    }

    public int EzafeM
    {
        get { return Singletons.ValueHolder1092.Invoke(this); }
        set { Singletons.SingletonHolder0025.Invoke(this, value); }
    }

    public int EzafeN
    {
        get { return Singletons.Wicker.Invoke(this); }
        set { Singletons.SentinelHolder72.Invoke(this, value); }
    }

    /// <summary>
    /// Total_W, Holiday_W and Shabkari are settable and not computed from the Ez or Ezafe values
    /// above; this class sums nothing into them.
    /// </summary>
    public int Total_W
    {
        get { return Singletons.Marker0742.Invoke(this); }
        set { Singletons.Basalt3.Invoke(this, value); }
    }

    public int Holiday_W
    {
        get { return Singletons.SingletonHolder0142.Invoke(this); }
        set { Singletons.Token071.Invoke(this, value); }
    }

    public int Shabkari
    {
        get { return Singletons.ManifestStamp.Invoke(this); }
        set { Singletons.Sentinel121.Invoke(this, value); }
    }

    /// <summary>
    /// InstanceHolder0973, read here, is also the first term of Abs_s, so changing what C_Delay_Tim
    /// reads changes Abs_s too.
    /// </summary>
    public int C_Delay_Tim
    {
        get { return Singletons.InstanceHolder0973.Invoke(this); }
        set { Singletons.ValueToken060.Invoke(this, value); }
    }

    /// <summary>
    /// Dell, read here, is the second term of Abs_s.
    /// </summary>
    public int C_Hurry_Tim
    {
        get { return Singletons.Dell.Invoke(this); }
        set { Singletons.HurryTimWriter.Invoke(this, value); }
    }

    /// <summary>
    /// SentinelHolder103, read here, is the third term of Abs_s.
    /// </summary>
    public int Abs_InTime
    {
        get { return Singletons.SentinelHolder103.Invoke(this); }
        set { Singletons.InstanceHolder0397.Invoke(this, value); }
    }

    /// <summary>
    /// Computed on every read from the same three members that back the getters of C_Delay_Tim,
    /// C_Hurry_Tim and Abs_InTime, so no stored total has to be kept in step; for example 12 + 8 +
    /// 30 returns 50.
    /// </summary>
    public int Abs_s
    {
        get { return Singletons.InstanceHolder0973.Invoke(this) + Singletons.Dell.Invoke(this) + Singletons.SentinelHolder103.Invoke(this); }
    }

    public int Abs2Nul
    {
        get { return Singletons.SingletonHolder0576.Invoke(this); }
        set { Singletons.Sparrow2.Invoke(this, value); }
    }

    public int Abs2Milk
    {
        get { return Singletons.ValueHolder061.Invoke(this); }
        set { Singletons.Abs2MilkWriter.Invoke(this, value); }
    }

    public int TimeHozor
    {
        get { return Singletons.InstanceHolder0586.Invoke(this); }
        set { Singletons.SingletonHolder0254.Invoke(this, value); }
    }

    public int ShiftHozor
    {
        get { return Singletons.Marker112.Invoke(this); }
        set { Singletons.MarginCalculator.Invoke(this, value); }
    }

    /// <summary>
    /// C_BreakFast, C_Lunch and C_Diner are settable flags, and Nof_BreakFast, Nof_Lunch and
    /// Nof_Diner further down are separate counts; this class does not tie a flag to its count.
    /// </summary>
    public bool C_BreakFast
    {
        get { return Singletons.Dynamo.Invoke(this); }
        set { Singletons.Sentinel552.Invoke(this, value); }
    }

    public bool C_Lunch
    {
        get { return Singletons.InstanceHolder1009.Invoke(this); }
        set { Singletons.Sentinel552.Invoke(this, value); }
    }

    public bool C_Diner
    {
        get { return Singletons.ValueToken087.Invoke(this); }
        set { Singletons.InstanceHolder1110.Invoke(this, value); }
    }

    /// <summary>
    /// CurrentDayDelayFloatingTime and CurrentDayHurryFloatingTime are settable, but
    /// CurrentDayFloatingTime below has no setter and is not computed from these two here.
    /// </summary>
    public int CurrentDayDelayFloatingTime
    {
        get { return Singletons.InstanceHolder0747.Invoke(this); }
        set { Singletons.Pioneer.Invoke(this, value); }
    }

    public int CurrentDayHurryFloatingTime
    {
        get { return Singletons.SingletonHolder0716.Invoke(this); }
        set { Singletons.InstanceHolder1219.Invoke(this, value); }
    }

    public int CurrentDayFloatingTime
    {
        get { return Singletons.StaticHolder78.Invoke(this); }
    }

    public bool CurrentDayIsFloatingAppliedToday
    {
        get { return Singletons.SingletonHolder0714.Invoke(this); }
        set { Singletons.FloatingAppliedTodayWriter.Invoke(this, value); }
    }

    /// <summary>
    /// Exposed as int but written through a byte: in the default unchecked context the cast keeps
    /// only the low 8 bits, so 300 is written as 44 and -1 as 255, while a checked context throws
    /// instead.
    /// </summary>
    public int Abs_R
    {
        get { return Singletons.Onyx4.Invoke(this); }
        set { Singletons.SingletonHolder0534.Invoke(this, (byte)value); }
    }

    public int NakhalesTime
    {
        get { return Singletons.NakhalesTimeReader2.Invoke(this); }
    }

    public int Nakhales
    {
        get { return Singletons.SharedHolder040.Invoke(this); }
    }

    public int No_Emp_Days
    {
        get { return Singletons.InstanceHolder0606.Invoke(this); }
    }

    /// <summary>
    /// TMo_S_Sha to TMovajahDelay match the Mo_S_, Takhir_S and MovajahDelay properties above by
    /// name only; each has its own getter and setter members, and nothing here copies one into the
    /// other.
    /// </summary>
    public int TMo_S_Sha
    {
        get { return Singletons.SingletonHolder0893.Invoke(this); }
        set { Singletons.PathResolver.Invoke(this, value); }
    }

    public int TMo_S_Bh1
    {
        get { return Singletons.InstanceHolder0073.Invoke(this); }
        set { Singletons.SingletonHolder0357.Invoke(this, value); }
    }

    public int TMo_S_Bh2
    {
        get { return Singletons.InstanceHolder0475.Invoke(this); }
        set { Singletons.InstanceHolder0597.Invoke(this, value); }
    }

    public int TMo_S_Bh3
    {
        get { return Singletons.InstanceHolder1192.Invoke(this); }
        set { Singletons.SingletonHolder04910.Invoke(this, value); }
    }

    public int TMo_S_Tahs
    {
        get { return Singletons.SingletonHolder0036.Invoke(this); }
        set { Singletons.ValueToken098.Invoke(this, value); }
    }

    public int TTakhir_S
    {
        get { return Singletons.SingletonHolder02411.Invoke(this); }
        set { Singletons.Sentinel051.Invoke(this, value); }
    }

    public int TMovajahDelay
    {
        get { return Singletons.SingletonHolder0386.Invoke(this); }
        set { Singletons.SingletonHolder0134.Invoke(this, value); }
    }

    /// <summary>
    /// Nof_Sh1 to Nof_Sh3 are byte on both sides, so the type holds them to 0 through 255 and
    /// callers must cast when assigning from an int.
    /// </summary>
    public byte Nof_Sh1
    {
        get { return Singletons.InstanceHolder0165.Invoke(this); }
        set { Singletons.SingletonHolder13010.Invoke(this, value); }
    }

    public byte Nof_Sh2
    {
        get { return Singletons.SingletonHolder09710.Invoke(this); }
        set { Singletons.SingletonHolder1098.Invoke(this, value); }
    }

    public byte Nof_Sh3
    {
        get { return Singletons.Sentinel372.Invoke(this); }
        set { Singletons.Ridge.Invoke(this, value); }
    }

    public int Nof_BreakFast
    {
        get { return Singletons.InstanceHolder85.Invoke(this); }
        set { Singletons.Quarry3.Invoke(this, value); }
    }

    public int Nof_Lunch
    {
        get { return Singletons.ValueHolder0332.Invoke(this); }
        set { Singletons.Oxbow2.Invoke(this, value); }
    }

    public int Nof_Diner
    {
        get { return Singletons.NofDinerReader.Invoke(this); }
        set { Singletons.Marker041.Invoke(this, value); }
    }

    public int Nof_Servic
    {
        get { return Singletons.InstanceHolder0558.Invoke(this); }
        set { Singletons.InstanceHolder0314.Invoke(this, value); }
    }

    public int Mo_From_Ez
    {
        get { return Singletons.HolderCinder.Invoke(this); }
        set { Singletons.Bramble4.Invoke(this, value); }
    }

    public int TMa_Saat1
    {
        get { return Singletons.InstanceHolder1125.Invoke(this); }
        set { Singletons.Clough.Invoke(this, value); }
    }

    public int TMa_Saat2
    {
        get { return Singletons.Sentinel007.Invoke(this); }
        set { Singletons.InstanceHolder47.Invoke(this, value); }
    }

    public int TMa_Saat3
    {
        get { return Singletons.AmberVault.Invoke(this); }
        set { Singletons.SingletonHolder1078.Invoke(this, value); }
    }

    public int TMa_Saat4
    {
        get { return Singletons.SingletonHolder107.Invoke(this); }
        set { Singletons.SingletonHolder0712.Invoke(this, value); }
    }

    public int TMa_Saat5
    {
        get { return Singletons.TMaSaat5Reader.Invoke(this); }
        set { Singletons.Sentinel382.Invoke(this, value); }
    }

    public int TMa_Saat6
    {
        get { return Singletons.SingletonHolder13110.Invoke(this); }
        set { Singletons.YamlToken.Invoke(this, value); }
    }

    public int TPrev_Ez
    {
        get { return Singletons.InstanceHolder1176.Invoke(this); }
        set { Singletons.SingletonHolder10712.Invoke(this, value); }
    }

    public int TAfter_Ez
    {
        get { return Singletons.ValueHolder0602.Invoke(this); }
        set { Singletons.HolderMesa.Invoke(this, value); }
    }

    public int TBain_Ez
    {
        get { return Singletons.SingletonSlot129.Invoke(this); }
        set { Singletons.Sentinel192.Invoke(this, value); }
    }

    public int TPrev_Ez2
    {
        get { return Singletons.InstanceHolder1136.Invoke(this); }
        set { Singletons.Birch2.Invoke(this, value); }
    }

    public int TAfter_Ez2
    {
        get { return Singletons.SingletonSlot134.Invoke(this); }
        set { Singletons.ReceiptLabel.Invoke(this, value); }
    }

    public int TBain_Ez2
    {
        get { return Singletons.Sentinel842.Invoke(this); }
        set { Singletons.InstanceHolder071.Invoke(this, value); }
    }

    public int TEzafe1
    {
        get { return Singletons.RenderTarget.Invoke(this); }
        set { Singletons.SingletonHolder10311.Invoke(this, value); }
    }

    public int TEzafe2
    {
        get { return Singletons.TEzafe2Reader.Invoke(this); }
        set { Singletons.SingletonHolder069.Invoke(this, value); }
    }

    public int TEzafeM
    {
        get { return Singletons.Zephyr5.Invoke(this); }
        set { Singletons.InstanceHolder110.Invoke(this, value); }
    }

    public int TTotal_W
    {
        get { return Singletons.Hollow5.Invoke(this); }
        set { Singletons.SingletonSlot119.Invoke(this, value); }
    }

    public int THoliday_W
    {
        get { return Singletons.DuskyBeacon.Invoke(this); }
        set { Singletons.Sentinel056.Invoke(this, value); }
    }

    public int TShabkari
    {
        get { return Singletons.Oasis5.Invoke(this); }
        set { Singletons.Vale2.Invoke(this, value); }
    }

    public int TC_Delay_Tim
    {
        get { return Singletons.TCDelayTimReader.Invoke(this); }
        set { Singletons.Vale4.Invoke(this, value); }
    }

    public int TC_Hurry_Tim
    {
        get { return Singletons.ValueToken123.Invoke(this); }
        set { Singletons.InstanceHolder0242.Invoke(this, value); }
    }

    public int TC_Absence_Tim
    {
        get { return Singletons.Hedge.Invoke(this); }
        set { Singletons.SentinelHolder71.Invoke(this, value); }
    }

    /// <summary>
    /// TAbs_s is set and read through its own members, unlike Abs_s, which is recomputed from three
    /// members on each read; this class does not derive one from the other.
    /// </summary>
    public int TAbs_s
    {
        get { return Singletons.InstanceHolder1113.Invoke(this); }
        set { Singletons.Sentinel512.Invoke(this, value); }
    }

    public int TEz_Mazad
    {
        get { return Singletons.Vellum.Invoke(this); }
        set { Singletons.SentinelHolder119.Invoke(this, value); }
    }

    public int TAbs2Nul
    {
        get { return Singletons.SharedHolder102.Invoke(this); }
        set { Singletons.HolderEmber.Invoke(this, value); }
    }

    public int TKasr2Milk
    {
        get { return Singletons.InstanceHolder127.Invoke(this); }
        set { Singletons.Velvet3.Invoke(this, value); }
    }

    public int Abs2Mor
    {
        get { return Singletons.Alcove.Invoke(this); }
        set { Singletons.HolderHazel.Invoke(this, value); }
    }

    public int Mor2Nul
    {
        get { return Singletons.Sentinel1123.Invoke(this); }
        set { Singletons.Quarry.Invoke(this, value); }
    }

    public int Mor2B_H
    {
        get { return Singletons.CedarNook.Invoke(this); }
        set { Singletons.Sentinel1332.Invoke(this, value); }
    }

    /// <summary>
    /// Mo_R_BIM through Mo_R_ByContract and Mam_1 to Mam_6 follow Abs_R: the getter returns int but
    /// the setter narrows to byte, so values outside 0 to 255 wrap or throw in the same way.
    /// </summary>
    public int Mo_R_BIM
    {
        get { return Singletons.SearchIndex.Invoke(this); }
        set { Singletons.SingletonHolder08511.Invoke(this, (byte)value); }
    }

    public int Mo_R_B_H1
    {
        get { return Singletons.MoRBH1Reader.Invoke(this); }
        set { Singletons.SingletonHolder01410.Invoke(this, (byte)value); }
    }

    public int Mo_R_B_H2
    {
        get { return Singletons.MoRBH2Reader.Invoke(this); }
        set { Singletons.InstanceHolder0245.Invoke(this, (byte)value); }
    }

    public int Mo_R_B_H3
    {
        get { return Singletons.InstanceHolder1066.Invoke(this); }
        set { Singletons.RegionMap.Invoke(this, (byte)value); }
    }

    public int Mo_R_B_H4
    {
        get { return Singletons.SelectionModel.Invoke(this); }
        set { Singletons.SingletonHolder0756.Invoke(this, (byte)value); }
    }

    public int Mo_R_ESTH
    {
        get { return Singletons.InstanceHolder212.Invoke(this); }
        set { Singletons.SharedHolder0862.Invoke(this, (byte)value); }
    }

    public int Mo_R_Este
    {
        get { return Singletons.SingletonHolder0178.Invoke(this); }
        set { Singletons.SingletonHolder1162.Invoke(this, (byte)value); }
    }

    public int Mo_R_Za
    {
        get { return Singletons.InstanceHolder0022.Invoke(this); }
        set { Singletons.SingletonHolder1228.Invoke(this, (byte)value); }
    }

    public int Mo_R_Tahs
    {
        get { return Singletons.MoRTahsReader.Invoke(this); }
        set { Singletons.Marker003.Invoke(this, (byte)value); }
    }

    public int Mo_R_Varz
    {
        get { return Singletons.InstanceHolder1046.Invoke(this); }
        set { Singletons.MoRVarzWriter.Invoke(this, (byte)value); }
    }

    public int Mo_R_EZD
    {
        get { return Singletons.InstanceHolder0056.Invoke(this); }
        set { Singletons.SingletonHolder0695.Invoke(this, (byte)value); }
    }

    public int Mo_R_Fout
    {
        get { return Singletons.SingletonHolder1064.Invoke(this); }
        set { Singletons.MoRFoutWriter.Invoke(this, (byte)value); }
    }

    public int Mo_R_Jan
    {
        get { return Singletons.SingletonHolder0234.Invoke(this); }
        set { Singletons.InstanceHolder0176.Invoke(this, (byte)value); }
    }

    public int Mo_R_Tash
    {
        get { return Singletons.CedarYard.Invoke(this); }
        set { Singletons.Raven2.Invoke(this, (byte)value); }
    }

    public int Mo_R_HardWork
    {
        get { return Singletons.Marker0932.Invoke(this); }
        set { Singletons.StaticHolder22.Invoke(this, (byte)value); }
    }

    public int Mo_R_Rasmi
    {
        get { return Singletons.MoRRasmiReader.Invoke(this); }
        set { Singletons.Aspen.Invoke(this, (byte)value); }
    }

    public int Mo_R_ByContract
    {
        get { return Singletons.SingletonHolder0672.Invoke(this); }
        set { Singletons.WindowHandle.Invoke(this, (byte)value); }
    }

    public int Mam_1
    {
        get { return Singletons.HolderZenith.Invoke(this); }
        set { Singletons.Quagmire.Invoke(this, (byte)value); }
    }

    public int Mam_2
    {
        get { return Singletons.InstanceHolder0813.Invoke(this); }
        set { Singletons.Sentinel096.Invoke(this, (byte)value); }
    }

    public int Mam_3
    {
        get { return Singletons.Mam3Reader2.Invoke(this); }
        set { Singletons.InstanceHolder0342.Invoke(this, (byte)value); }
    }

    public int Mam_4
    {
        get { return Singletons.Mam4Reader2.Invoke(this); }
        set { Singletons.Lea.Invoke(this, (byte)value); }
    }

    public int Mam_5
    {
        get { return Singletons.Mam5Reader.Invoke(this); }
        set { Singletons.Token056.Invoke(this, (byte)value); }
    }

    public int Mam_6
    {
        get { return Singletons.InstanceHolder126.Invoke(this); }
        set { Singletons.InstanceHolder0018.Invoke(this, (byte)value); }
    }

    /// <summary>
    /// Unlike the Mam_ properties just above, Kasr_Shift passes the full int to its setter with no
    /// narrowing.
    /// </summary>
    public int Kasr_Shift
    {
        get { return Singletons.Vista4.Invoke(this); }
        set { Singletons.Marker0342.Invoke(this, value); }
    }

    /// <summary>
    /// Timer1 to Timer9 and Counter1 to Counter9 carry no rule or range in this class; each uses a
    /// distinct getter and setter member.
    /// </summary>
    public int Timer1
    {
        get { return Singletons.InstanceHolder07.Invoke(this); }
        set { Singletons.InstanceHolder086.Invoke(this, value); }
    }

    public int Timer2
    {
        get { return Singletons.EagerTrellis.Invoke(this); }
        set { Singletons.Token077.Invoke(this, value); }
    }

    public int Timer3
    {
        get { return Singletons.Axis.Invoke(this); }
        set { Singletons.SingletonHolder1128.Invoke(this, value); }
    }

    public int Timer4
    {
        get { return Singletons.QuotaMeter.Invoke(this); }
        set { Singletons.ValueToken066.Invoke(this, value); }
    }

    public int Timer5
    {
        get { return Singletons.InstanceHolder0544.Invoke(this); }
        set { Singletons.InstanceHolder1179.Invoke(this, value); }
    }

    public int Timer6
    {
        get { return Singletons.CedarSpindle.Invoke(this); }
        set { Singletons.SingletonHolder252.Invoke(this, value); }
    }

    public int Timer7
    {
        get { return Singletons.Gully2.Invoke(this); }
        set { Singletons.HolderEsker.Invoke(this, value); }
    }

    public int Timer8
    {
        get { return Singletons.Nectar5.Invoke(this); }
        set { Singletons.InstanceHolder0186.Invoke(this, value); }
    }

    public int Timer9
    {
        get { return Singletons.Timer9Reader.Invoke(this); }
        set { Singletons.SharedHolder0732.Invoke(this, value); }
    }

    public int Counter1
    {
        get { return Singletons.SentinelHolder67.Invoke(this); }
        set { Singletons.SingletonHolder0916.Invoke(this, value); }
    }

    public int Counter2
    {
        get { return Singletons.SingletonHolder00110.Invoke(this); }
        set { Singletons.Counter2Writer.Invoke(this, value); }
    }

    public int Counter3
    {
        get { return Singletons.Counter3Reader2.Invoke(this); }
        set { Singletons.Meadow3.Invoke(this, value); }
    }

    public int Counter4
    {
        get { return Singletons.VoucherSentinel.Invoke(this); }
        set { Singletons.Plinth.Invoke(this, value); }
    }

    public int Counter5
    {
        get { return Singletons.Ivy.Invoke(this); }
        set { Singletons.SingletonHolder0378.Invoke(this, value); }
    }

    public int Counter6
    {
        get { return Singletons.Sentinel017.Invoke(this); }
        set { Singletons.Topaz.Invoke(this, value); }
    }

    public int Counter7
    {
        get { return Singletons.SingletonSlot017.Invoke(this); }
        set { Singletons.SingletonHolder0828.Invoke(this, value); }
    }

    public int Counter8
    {
        get { return Singletons.Counter8Reader2.Invoke(this); }
        set { Singletons.SingletonHolder0583.Invoke(this, value); }
    }

    public int Counter9
    {
        get { return Singletons.SentinelHolder24.Invoke(this); }
        set { Singletons.SharedHolder098.Invoke(this, value); }
    }

    public int TTimeHozor
    {
        get { return Singletons.SingletonHolder0717.Invoke(this); }
        set { Singletons.SingletonHolder0456.Invoke(this, value); }
    }

    public int Tezafe_J
    {
        get { return Singletons.Sentinel1203.Invoke(this); }
        set { Singletons.SingletonHolder0853.Invoke(this, value); }
    }

    public int TMo_S_Jan
    {
        get { return Singletons.ValueHolder0362.Invoke(this); }
        set { Singletons.Zephyr2.Invoke(this, value); }
    }

    public bool Full_Night
    {
        get { return Singletons.Token070.Invoke(this); }
        set { Singletons.FullNightWriter.Invoke(this, value); }
    }

    /// <summary>
    /// DelayFloatingTimeT, HurryFloatingTimeT and FloatingCountT are separate from
    /// DelayFloatingTime, HurryFloatingTime and MaxFloatingCount; setting one does nothing to the
    /// other here.
    /// </summary>
    public int DelayFloatingTimeT
    {
        get { return Singletons.SingletonHolder1282.Invoke(this); }
        set { Singletons.ValueHolder0592.Invoke(this, value); }
    }

    public int HurryFloatingTimeT
    {
        get { return Singletons.Token016.Invoke(this); }
        set { Singletons.BriskRidge.Invoke(this, value); }
    }

    /// <summary>
    /// FloatingCountT is byte while MaxFloatingCount is short, so C# promotes both to int when they
    /// are compared or combined.
    /// </summary>
    public byte FloatingCountT
    {
        get { return Singletons.StaticHolder120.Invoke(this); }
        set { Singletons.InstanceHolder0838.Invoke(this, value); }
    }

    public int TEzafe_S
    {
        get { return Singletons.SingletonHolder66.Invoke(this); }
        set { Singletons.TEzafeSWriter.Invoke(this, value); }
    }

    /// <summary>
    /// CHoliday_BNOver through PTime are read-only, so calculation code can consult these values
    /// through this object but cannot change them.
    /// </summary>
    public int CHoliday_BNOver
    {
        get { return Singletons.SharedHolder016.Invoke(this); }
    }

    public int CPrev_BNOver
    {
        get { return Singletons.InstanceHolder402.Invoke(this); }
    }

    public int CBain_BNOver
    {
        get { return Singletons.SingletonHolder0639.Invoke(this); }
    }

    public int CAfter_BNOver
    {
        get { return Singletons.CedarMesa.Invoke(this); }
    }

    public int CMinHolidOver
    {
        get { return Singletons.SingletonHolder0329.Invoke(this); }
    }

    public int CMaxHolidOver
    {
        get { return Singletons.Sentinel1253.Invoke(this); }
    }

    public int Nof_Card
    {
        get { return Singletons.SingletonHolder802.Invoke(this); }
    }

    public int Min_Mor2R
    {
        get { return Singletons.SingletonHolder07710.Invoke(this); }
    }

    public int Min_Abs2R
    {
        get { return Singletons.MinAbs2RReader.Invoke(this); }
    }

    public int C_Kasr_Gh
    {
        get { return Singletons.SingletonHolder1319.Invoke(this); }
    }

    public int Mandeh
    {
        get { return Singletons.Embark.Invoke(this); }
    }

    public int LunchS
    {
        get { return Singletons.InstanceHolder89.Invoke(this); }
    }

    public int LunchE
    {
        get { return Singletons.SingletonHolder05111.Invoke(this); }
    }

    public int BreakFastS
    {
        get { return Singletons.SharedHolder0452.Invoke(this); }
    }

    public int BreakFastE
    {
        get { return Singletons.SingletonHolder1103.Invoke(this); }
    }

    public int DinnerS
    {
        get { return Singletons.DinnerSReader.Invoke(this); }
    }

    public int DinnerE
    {
        get { return Singletons.SentinelHolder105.Invoke(this); }
    }

    public int PTime
    {
        get { return Singletons.SingletonHolder0982.Invoke(this); }
    }

    /// <summary>
    /// Temp1 to Temp20 hold no logic of their own; code that relies on one of them must agree with
    /// other code on which slot it uses, because this class reserves none.
    /// </summary>
    public int Temp1
    {
        get { return Singletons.SingletonHolder010.Invoke(this); }
        set { Singletons.InstanceHolder1076.Invoke(this, value); }
    }

    public int Temp2
    {
        get { return Singletons.Temp2Reader.Invoke(this); }
        set { Singletons.ValueHolder026.Invoke(this, value); }
    }

    public int Temp3
    {
        get { return Singletons.Nook2.Invoke(this); }
        set { Singletons.ValueHolder1102.Invoke(this, value); }
    }

    public int Temp4
    {
        get { return Singletons.SharedHolder1212.Invoke(this); }
        set { Singletons.Sentinel065.Invoke(this, value); }
    }

    public int Temp5
    {
        get { return Singletons.SingletonHolder0566.Invoke(this); }
        set { Singletons.SingletonHolder04010.Invoke(this, value); }
    }

    public int Temp6
    {
        get { return Singletons.SingletonHolder01210.Invoke(this); }
        set { Singletons.TimelineTrack.Invoke(this, value); }
    }

    public int Temp7
    {
        get { return Singletons.Temp7Reader.Invoke(this); }
        set { Singletons.InstanceHolder0555.Invoke(this, value); }
    }

    public int Temp8
    {
        get { return Singletons.InstanceHolder1033.Invoke(this); }
        set { Singletons.SingletonHolder0232.Invoke(this, value); }
    }

    public int Temp9
    {
        get { return Singletons.StaticHolder56.Invoke(this); }
        set { Singletons.Temp9Writer.Invoke(this, value); }
    }

    public int Temp10
    {
        get { return Singletons.SingletonHolder0199.Invoke(this); }
        set { Singletons.InstanceHolder1306.Invoke(this, value); }
    }

    public int Temp11
    {
        get { return Singletons.SharedHolder091.Invoke(this); }
        set { Singletons.HolderReed.Invoke(this, value); }
    }

    public int Temp12
    {
        get { return Singletons.StaticHolder51.Invoke(this); }
        set { Singletons.HolderAlder.Invoke(this, value); }
    }

    public int Temp13
    {
        get { return Singletons.SingletonHolder1209.Invoke(this); }
        set { Singletons.HolderOxbow.Invoke(this, value); }
    }

    public int Temp14
    {
        get { return Singletons.Temp14Reader.Invoke(this); }
        set { Singletons.InstanceHolder0348.Invoke(this, value); }
    }

    public int Temp15
    {
        get { return Singletons.SingletonHolder1010.Invoke(this); }
        set { Singletons.Temp15Writer.Invoke(this, value); }
    }

    public int Temp16
    {
        get { return Singletons.ValueHolder119.Invoke(this); }
        set { Singletons.Marker035.Invoke(this, value); }
    }

    public int Temp17
    {
        get { return Singletons.SingletonHolder0503.Invoke(this); }
        set { Singletons.Sentinel058.Invoke(this, value); }
    }

    public int Temp18
    {
        get { return Singletons.SingletonSlot033.Invoke(this); }
        set { Singletons.InstanceHolder0846.Invoke(this, value); }
    }

    public int Temp19
    {
        get { return Singletons.InstanceHolder083.Invoke(this); }
        set { Singletons.InstanceHolder0372.Invoke(this, value); }
    }

    public int Temp20
    {
        get { return Singletons.InstanceHolder0047.Invoke(this); }
        set { Singletons.Harbor.Invoke(this, value); }
    }

    /// <summary>
    /// Spends time against up to three amounts, one per KasrType case, in the order kasrTypes lists
    /// them, writes back what remains of each, and returns the leftover time. Example: time 50,
    /// types Delay then Absence, a delay amount of 20 and an absence amount of 40, with both
    /// passing their threshold checks. The delay is used up and time drops to 30. Absence is then
    /// cut to 40 - 30 = 10, and time is set to the value read for that case.
    /// </summary>
    public int DecKasr(int time, params KasrType[] kasrTypes)
    {
        // types is the array the loop walks; it starts as the caller's array and is replaced only
        // when that array is null or empty.
        KasrType[] types = kasrTypes;
        // Calling with no KasrType arguments gives an empty array through params, and an explicit
        // null gives null; both take the default branch, and the null test runs first so the
        // length helper never receives null.
        if (kasrTypes == null || (int)Singletons.KasrTypeArrayLengthHelper.GetKasrTypeArrayLength(kasrTypes) == 0)
        {
            // The default array's length, slot indexes and KasrType values are all read from
            // EmbeddedBlobReader at fixed offsets, so the default order lives in that data, not in
            // this code; any slot not assigned by the next two lines keeps default(KasrType).
            KasrType[] defaultTypes = Singletons.KasrTypeArrayFactory.CreateKasrTypeArray(Singletons.EmbeddedBlobReader.ReadInt32At(876));
            defaultTypes[Singletons.EmbeddedBlobReader.ReadInt32At(880)] = (KasrType)Singletons.EmbeddedBlobReader.ReadInt32At(884);
            defaultTypes[Singletons.EmbeddedBlobReader.ReadInt32At(888)] = (KasrType)Singletons.EmbeddedBlobReader.ReadInt32At(892);
            types = defaultTypes;
        }

        // The start index and step also come from EmbeddedBlobReader, so which entries are visited
        // depends on those values; the length bound is evaluated again before each pass.
        for (int index = Singletons.EmbeddedBlobReader.ReadInt32At(896);
             index < (int)Singletons.KasrTypeArrayLengthHelper.GetKasrTypeArrayLength(types);
             index += Singletons.EmbeddedBlobReader.ReadInt32At(940))
        {
            KasrType kasrType = types[index];
            // Skips the entry when time is at or below the value read at this offset; the loop
            // keeps going rather than breaking, so later entries are still tested against the
            // current time.
            if (time <= Singletons.EmbeddedBlobReader.ReadInt32At(900))
            {
                continue;
            }

            // A KasrType value that matches none of the three cases leaves both time and the
            // amounts unchanged.
            switch (kasrType)
            {
                case KasrType.Delay:
                    // The Delay amount is fetched through InstanceHolder0572 on each use rather
                    // than cached, and it is touched only when it exceeds the value read at this
                    // offset.
                    if (Singletons.InstanceHolder0572.Invoke(this) > Singletons.EmbeddedBlobReader.ReadInt32At(904))
                    {
                        // The whole amount fits in the remaining time, so it is spent in full: an
                        // amount of 20 against time 50 leaves time at 30.
                        if (Singletons.InstanceHolder0572.Invoke(this) <= time)
                        {
                            // Time is reduced before the amount is overwritten, because the
                            // subtraction fetches the amount through the getter again and could
                            // otherwise see the value just written.
                            time -= Singletons.InstanceHolder0572.Invoke(this);
                            Singletons.Sentinel31.Invoke(this, Singletons.EmbeddedBlobReader.ReadInt32At(908));
                        }
                        else
                        {
                            // The amount exceeds time, so it is reduced by time, for example 80
                            // against 50 writes 30. This write uses the old time and must stay
                            // before the next line, which replaces time with a value read from the
                            // blob rather than a computed one.
                            Singletons.Sentinel31.Invoke(this, Singletons.InstanceHolder0572.Invoke(this) - time);
                            time = Singletons.EmbeddedBlobReader.ReadInt32At(912);
                        }
                    }
                    break;
                // Same two-way split as Delay, applied to the amount from SingletonHolder10011 and
                // written back through EnumMapper, using its own blob offsets for the threshold
                // and the written values.
                case KasrType.Hurry:
                    if (Singletons.SingletonHolder10011.Invoke(this) > Singletons.EmbeddedBlobReader.ReadInt32At(916))
                    {
                        if (Singletons.SingletonHolder10011.Invoke(this) <= time)
                        {
                            time -= Singletons.SingletonHolder10011.Invoke(this);
                            Singletons.EnumMapper.Invoke(this, Singletons.EmbeddedBlobReader.ReadInt32At(920));
                        }
                        else
                        {
                            Singletons.EnumMapper.Invoke(this, Singletons.SingletonHolder10011.Invoke(this) - time);
                            time = Singletons.EmbeddedBlobReader.ReadInt32At(924);
                        }
                    }
                    break;
                // Same split again for the amount from Sentinel001, written back through
                // SingletonHolder00610.
                case KasrType.Absence:
                    if (Singletons.Sentinel001.Invoke(this) > Singletons.EmbeddedBlobReader.ReadInt32At(928))
                    {
                        if (Singletons.Sentinel001.Invoke(this) <= time)
                        {
                            time -= Singletons.Sentinel001.Invoke(this);
                            Singletons.SingletonHolder00610.Invoke(this, Singletons.EmbeddedBlobReader.ReadInt32At(932));
                        }
                        else
                        {
                            Singletons.SingletonHolder00610.Invoke(this, Singletons.Sentinel001.Invoke(this) - time);
                            time = Singletons.EmbeddedBlobReader.ReadInt32At(936);
                        }
                    }
                    break;
            }
        }

        // If the caller passes time at or below the skip bound, every entry is skipped, no amount
        // is written, and time comes back unchanged.
        return time;
    }
}
