/*
 * Presents one employee's monthly calculation record as a flat set of named Int32, byte, Boolean,
 * Double and enum properties that month-level procedure code can read and assign. The class
 * declares no fields: each getter reads from CalculationWorkData, which is reached through the
 * base class that received the constructor's work-data argument, and each setter writes straight
 * back to it. An assignment therefore takes effect in the work data at once, with nothing to flush
 * or commit. Identity, calendar and setting values are read-only, while running totals, leave
 * counts and the numbered Timer, Counter and Temp slots are read-write. A few properties convert
 * on the way: nullable group numbers and Persian dates go through inherited helpers, and Int32
 * values assigned to byte-backed members are narrowed.
 */
using System;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts;
using MD.PersianDateTime;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    /// <summary>
    /// Because no property caches a value, every read reflects the current state of
    /// CalculationWorkData, including changes made by other code between two reads.
    /// </summary>
    public class NewMonthProcData : NewBaseProc
    {
        /// <summary>
        /// Only hands the work data to NewBaseProc; every property below depends on the base
        /// exposing it as CalculationWorkData, and nothing here adds setup or validation of its
        /// own.
        /// </summary>
        public NewMonthProcData(NewCalculationEmployeeWorkData employeeWorkData) : base(employeeWorkData)
        {
        }

        /// <summary>
        /// Emp_No, Pos_No and Grp_No are read-only pass-throughs; Pos_No is declared Int32?, so
        /// callers must be ready for null.
        /// </summary>
        public Int64 Emp_No { get { return CalculationWorkData.Emp_No; } }
        public Int32? Pos_No { get { return CalculationWorkData.PosNo; } }
        public Int16 Grp_No { get { return CalculationWorkData.GrpNo; } }
        /// <summary>
        /// Group1No to Group5No copy the nullable Grp1_No to Grp5_No into a local and pass it to
        /// the inherited NotNullableInt, so these properties are typed Int32 and callers do not
        /// test for null; what a missing group turns into is decided by that helper.
        /// </summary>
        public Int32 Group1No { get { Int32? grpNo = CalculationWorkData.Grp1_No; return NotNullableInt(grpNo); } }
        public Int32 Group2No { get { Int32? grpNo = CalculationWorkData.Grp2_No; return NotNullableInt(grpNo); } }
        public Int32 Group3No { get { Int32? grpNo = CalculationWorkData.Grp3_No; return NotNullableInt(grpNo); } }
        public Int32 Group4No { get { Int32? grpNo = CalculationWorkData.Grp4_No; return NotNullableInt(grpNo); } }
        public Int32 Group5No { get { Int32? grpNo = CalculationWorkData.Grp5_No; return NotNullableInt(grpNo); } }
        /// <summary>
        /// Fix_KarEnum, like FloatingTypeEnum below, is returned without any cast, so it carries
        /// exactly the enum value held in the work data.
        /// </summary>
        public DalnoroDefinitions.FixKarEnumeration Fix_KarEnum { get { return CalculationWorkData.Fix_KarEnum; } }
        /// <summary>
        /// Although declared Int32?, the getter casts SecNo to Int32 before returning it, so the
        /// value it returns is never null.
        /// </summary>
        public Int32? Sec_No { get { return (Int32) (CalculationWorkData.SecNo); } }
        public Int32? Servic_No { get { return CalculationWorkData.Servic_No; } }
        /// <summary>
        /// The cast to IsUniqueEnumeration does not check that the number is a defined member; an
        /// unnamed value passes through unchanged, so a switch on Is_UniqEnum can reach its default
        /// branch.
        /// </summary>
        public DalnoroDefinitions.IsUniqueEnumeration Is_UniqEnum { get { return (DalnoroDefinitions.IsUniqueEnumeration) (CalculationWorkData.Is_UniqEnum); } }
        public Boolean Is_Janbaz { get { return CalculationWorkData.Is_Janbaz; } }
        public Int32 Janbaz_Tim { get { return CalculationWorkData.Janbaz_Tim; } }
        public Int32 Emp_Type { get { return CalculationWorkData.Emp_Type; } }
        public Int32 Emp_Sex { get { return CalculationWorkData.Emp_Sex; } }
        public DalnoroDefinitions.FloatingTypeEnumeration FloatingTypeEnum { get { return CalculationWorkData.FixFloatingType; } }
        public Int32 MJobran { get { return CalculationWorkData.GrpMJobran; } }
        public Int16 MaxFloatingCount { get { return CalculationWorkData.MaxFloatingCount; } }
        /// <summary>
        /// SpecCode1Value through SpecCode10Value map one-to-one to the same-named members and have
        /// no setters, so procedure code cannot change them through this class.
        /// </summary>
        public Int32 SpecCode1Value { get { return CalculationWorkData.SpecCode1Value; } }
        public Int32 SpecCode2Value { get { return CalculationWorkData.SpecCode2Value; } }
        public Int32 SpecCode3Value { get { return CalculationWorkData.SpecCode3Value; } }
        public Int32 SpecCode4Value { get { return CalculationWorkData.SpecCode4Value; } }
        public Int32 SpecCode5Value { get { return CalculationWorkData.SpecCode5Value; } }
        public Int32 SpecCode6Value { get { return CalculationWorkData.SpecCode6Value; } }
        public Int32 SpecCode7Value { get { return CalculationWorkData.SpecCode7Value; } }
        public Int32 SpecCode8Value { get { return CalculationWorkData.SpecCode8Value; } }
        public Int32 SpecCode9Value { get { return CalculationWorkData.SpecCode9Value; } }
        public Int32 SpecCode10Value { get { return CalculationWorkData.SpecCode10Value; } }
        public Int32 BranchCode { get { return CalculationWorkData.BranchCode; } }
        /// <summary>
        /// ScriptKardexValue is the only member with a setter in this leading block; assigning it
        /// changes CalculationWorkData.ScriptKardexValue directly.
        /// </summary>
        public Int32 ScriptKardexValue { get { return CalculationWorkData.ScriptKardexValue; } set { CalculationWorkData.ScriptKardexValue = value; } }
        public Int32 Nof_5Shanb { get { return CalculationWorkData.Nof_5Shanb; } }
        public Int32 Nof_Friday { get { return CalculationWorkData.Nof_Friday; } }
        /// <summary>
        /// Nof_Holiday and ToT_Days apply explicit Int32 casts to their source members, while
        /// Nof_5Shanb and Nof_Friday return theirs as they are.
        /// </summary>
        public Int32 Nof_Holiday { get { return (Int32) CalculationWorkData.Nof_Holiday; } }
        public Int32 ToT_Days { get { return (Int32) CalculationWorkData.ToT_Days; } }
        /// <summary>
        /// S_Date and E_Date do not expose the PersianDateTime itself; each read passes the date to
        /// the inherited ConvertPersianDateToJalaliMd and returns that Int32 result, recomputed on
        /// every access.
        /// </summary>
        public Int32 S_Date { get { PersianDateTime date = CalculationWorkData.S_Date; return ConvertPersianDateToJalaliMd(date);} }
        public Int32 E_Date { get { PersianDateTime date = CalculationWorkData.E_Date; return ConvertPersianDateToJalaliMd(date); } }
        /// <summary>
        /// Nof_Haftegi reads Ezafe_Shanb; the property name and the source member differ, so search
        /// by the source name when tracing where the value comes from.
        /// </summary>
        public Int32 Nof_Haftegi { get { return CalculationWorkData.Ezafe_Shanb; } }
        /// <summary>
        /// C_Month and C_Year read CurrentDate afresh on each access and return its
        /// Persian-calendar Month (1 to 12) and Year; nothing is stored here, so a change to
        /// CurrentDate shows up in both at once.
        /// </summary>
        public Int32 C_Month { get { PersianDateTime curDate = CalculationWorkData.CurrentDate; return  curDate.Month; } }
        public Int32 C_Year { get { PersianDateTime curDate = CalculationWorkData.CurrentDate; return curDate.Year; } }
        /// <summary>
        /// Adi is exposed as Int32 but stored through a (byte) cast: in the default unchecked
        /// context only the low eight bits survive, so assigning 300 stores 44 and a later read
        /// returns 44, and assigning -1 stores 255. The getter widens the stored value with
        /// Convert.ToInt32.
        /// </summary>
        public Int32 Adi { get { return Convert.ToInt32( CalculationWorkData.NonRepeatable_Monthly); } set { CalculationWorkData.NonRepeatable_Monthly = (byte)value; } }
        /// <summary>
        /// R2TSh through R2TAbs are read-write Int32 pass-throughs to the R2T_ members of the same
        /// name with the underscore dropped, for example R2TEstelaji to R2T_Estelaji; no value is
        /// narrowed on the way in.
        /// </summary>
        public Int32 R2TSh { get { return CalculationWorkData.R2T_Sh; } set { CalculationWorkData.R2T_Sh = value; } }
        public Int32 R2TBh1 { get { return CalculationWorkData.R2T_Bh1; } set { CalculationWorkData.R2T_Bh1 = value; } }
        public Int32 R2TBh2 { get { return CalculationWorkData.R2T_Bh2; } set { CalculationWorkData.R2T_Bh2 = value; } }
        public Int32 R2TBh3 { get { return CalculationWorkData.R2T_Bh3; } set { CalculationWorkData.R2T_Bh3 = value; } }
        public Int32 R2TBh4 { get { return CalculationWorkData.R2T_Bh4; } set { CalculationWorkData.R2T_Bh4 = value; } }
        public Int32 R2TBim { get { return CalculationWorkData.R2T_Bim; } set { CalculationWorkData.R2T_Bim = value; } }
        public Int32 R2TEstelaji { get { return CalculationWorkData.R2T_Estelaji; } set { CalculationWorkData.R2T_Estelaji = value; } }
        public Int32 R2THardWork { get { return CalculationWorkData.R2T_HardWork; } set { CalculationWorkData.R2T_HardWork = value; } }
        public Int32 R2TZayeman { get { return CalculationWorkData.R2T_Zayeman; } set { CalculationWorkData.R2T_Zayeman = value; } }
        public Int32 R2TTahs { get { return CalculationWorkData.R2T_Tahs; } set { CalculationWorkData.R2T_Tahs = value; } }
        public Int32 R2TVarz { get { return CalculationWorkData.R2T_Varz; } set { CalculationWorkData.R2T_Varz = value; } }
        public Int32 R2TEzd { get { return CalculationWorkData.R2T_Ezd; } set { CalculationWorkData.R2T_Ezd = value; } }
        public Int32 R2TFout { get { return CalculationWorkData.R2T_Fout; } set { CalculationWorkData.R2T_Fout = value; } }
        public Int32 R2TJan { get { return CalculationWorkData.R2T_Jan; } set { CalculationWorkData.R2T_Jan = value; } }
        public Int32 R2TTash { get { return CalculationWorkData.R2T_Tash; } set { CalculationWorkData.R2T_Tash = value; } }
        public Int32 R2TRasmi { get { return CalculationWorkData.R2T_Rasmi; } set { CalculationWorkData.R2T_Rasmi = value; } }
        public Int32 R2TTavafoghi { get { return CalculationWorkData.R2T_Tavafoghi; } set { CalculationWorkData.R2T_Tavafoghi = value; } }
        /// <summary>
        /// R2TMam1 to R2TMam6 are full Int32 slots; the similarly numbered Mam_1 to Mam_6 further
        /// down write different members, R_Mam1 to R_Mam6, through a byte cast.
        /// </summary>
        public Int32 R2TMam1 { get { return CalculationWorkData.R2T_Mam1; } set { CalculationWorkData.R2T_Mam1 = value; } }
        public Int32 R2TMam2 { get { return CalculationWorkData.R2T_Mam2; } set { CalculationWorkData.R2T_Mam2 = value; } }
        public Int32 R2TMam3 { get { return CalculationWorkData.R2T_Mam3; } set { CalculationWorkData.R2T_Mam3 = value; } }
        public Int32 R2TMam4 { get { return CalculationWorkData.R2T_Mam4; } set { CalculationWorkData.R2T_Mam4 = value; } }
        public Int32 R2TMam5 { get { return CalculationWorkData.R2T_Mam5; } set { CalculationWorkData.R2T_Mam5 = value; } }
        public Int32 R2TMam6 { get { return CalculationWorkData.R2T_Mam6; } set { CalculationWorkData.R2T_Mam6 = value; } }
        public Int32 R2TAbs { get { return CalculationWorkData.R2T_Abs; } set { CalculationWorkData.R2T_Abs = value; } }
        public Int32 TEz_Pay { get { return CalculationWorkData.TEz_Pay; } set { CalculationWorkData.TEz_Pay = value; } }
        /// <summary>
        /// The getter and the setter both use Nasr_Ez, so a value written here is what a later
        /// read returns.
        /// </summary>
        public Int32 TEzafe_T { get { return CalculationWorkData.Nasr_Ez; } set { CalculationWorkData.Nasr_Ez = value; } }
        public Int32 TSum_Ezafe { get { return CalculationWorkData.TSum_Ezafe; } set { CalculationWorkData.TSum_Ezafe = value; } }
        public Int32 Nowbat { get { return CalculationWorkData.Nowbat; } set { CalculationWorkData.Nowbat = value; } }
        public Double Peldavia_Percent { get { return Convert.ToDouble(CalculationWorkData.Percent); } set { CalculationWorkData.Percent = Convert.ToDecimal(value); } }
        public Boolean FullNight { get { return CalculationWorkData.Full_Night; } set { CalculationWorkData.Full_Night = value; } }
        public Int32 Jobran { get { return CalculationWorkData.Jobran; } set { CalculationWorkData.Jobran = value; } }
        /// <summary>
        /// Abs_R narrows on write with a (byte) cast, so values outside 0 to 255 wrap as described
        /// for Adi, while the getter returns the stored value as Int32.
        /// </summary>
        public Int32 Abs_R { get { return CalculationWorkData.Abs_R; } set { CalculationWorkData.Abs_R = (byte)value; } }
        /// <summary>
        /// NakhalesTime, Nakhales and No_Emp_Days are read-only; NakhalesTime reads C_Nakhales_Tim,
        /// and No_Emp_Days casts No_Emp_Day explicitly to Int32.
        /// </summary>
        public Int32 NakhalesTime { get { return CalculationWorkData.C_Nakhales_Tim; } }
        public Int32 Nakhales { get { return CalculationWorkData.Nakhales; } }
        public Int32 No_Emp_Days { get { return (Int32) CalculationWorkData.No_Emp_Day; } }
        /// <summary>
        /// TMo_S_Sha through TMo_S_Tahs pass straight through as Int32; Mo_S_Var, Mo_S_Ba1 and
        /// Mo_S_Ba2 drop the T prefix of their sources, and Mo_S_Ba1 and Mo_S_Ba2 map to TMo_S_BaL
        /// and TMo_S_BaR.
        /// </summary>
        public Int32 TMo_S_Sha { get { return CalculationWorkData.TMo_S_Sha; } set { CalculationWorkData.TMo_S_Sha = value; } }
        public Int32 Mo_S_Var { get { return CalculationWorkData.TMo_S_Var; } set { CalculationWorkData.TMo_S_Var = value; } }
        public Int32 Mo_S_Ba1 { get { return CalculationWorkData.TMo_S_BaL; } set { CalculationWorkData.TMo_S_BaL = value; } }
        public Int32 Mo_S_Ba2 { get { return CalculationWorkData.TMo_S_BaR; } set { CalculationWorkData.TMo_S_BaR = value; } }
        public Int32 TMo_S_Bh1 { get { return CalculationWorkData.TMo_S_Bh1; } set { CalculationWorkData.TMo_S_Bh1 = value; } }
        public Int32 TMo_S_Bh2 { get { return CalculationWorkData.TMo_S_Bh2; } set { CalculationWorkData.TMo_S_Bh2 = value; } }
        public Int32 TMo_S_Bh3 { get { return CalculationWorkData.TMo_S_Bh3; } set { CalculationWorkData.TMo_S_Bh3 = value; } }
        public Int32 TMo_S_Tahs { get { return CalculationWorkData.TMo_S_Tahs; } set { CalculationWorkData.TMo_S_Tahs = value; } }
        /// <summary>
        /// TTakhir_S reads and writes TEmp_TakhirShabane, and TMovajahDelay reads and writes
        /// C_ServicMovajahh_Shift; neither name matches its backing member.
        /// </summary>
        public Int32 TTakhir_S { get { return CalculationWorkData.TEmp_TakhirShabane; } set { CalculationWorkData.TEmp_TakhirShabane = value; } }
        public Int32 TMovajahDelay { get { return CalculationWorkData.C_ServicMovajahh_Shift; } set { CalculationWorkData.C_ServicMovajahh_Shift = value; } }
        /// <summary>
        /// Nof_Sh1 to Nof_Sh3 are byte on both sides, so a caller holding an Int32 must cast
        /// explicitly before assigning, and the narrowing stays visible at the call site instead of
        /// happening inside the setter as it does for the Int32-typed Mo_R_ properties.
        /// </summary>
        public byte Nof_Sh1 { get { return CalculationWorkData.Nof_Sh1; } set { CalculationWorkData.Nof_Sh1 = value; } }
        public byte Nof_Sh2 { get { return CalculationWorkData.Nof_Sh2; } set { CalculationWorkData.Nof_Sh2 = value; } }
        public byte Nof_Sh3 { get { return CalculationWorkData.Nof_Sh3; } set { CalculationWorkData.Nof_Sh3 = value; } }
        /// <summary>
        /// Nof_BreakFast, Nof_Lunch, Nof_Diner and Nof_Servic are Int32 on both sides;
        /// Nof_BreakFast maps to Nof_Breakfast, which differs only in letter case.
        /// </summary>
        public Int32 Nof_BreakFast { get {return CalculationWorkData.Nof_Breakfast; } set { CalculationWorkData.Nof_Breakfast = value; } }
        public Int32 Nof_Lunch { get { return CalculationWorkData.Nof_Lunch; } set { CalculationWorkData.Nof_Lunch = value; } }
        public Int32 Nof_Diner { get { return CalculationWorkData.Nof_Diner; } set { CalculationWorkData.Nof_Diner = value; } }
        public Int32 Nof_Servic { get { return CalculationWorkData.Nof_Servic; } set { CalculationWorkData.Nof_Servic = value; } }
        /// <summary>
        /// Mo_From_Ez and TMa_Saat1 to TMa_Saat6 read and write the C_-prefixed members C_From_Ez
        /// and C_Saat1 to C_Saat6.
        /// </summary>
        public Int32 Mo_From_Ez { get { return CalculationWorkData.C_From_Ez; } set { CalculationWorkData.C_From_Ez = value; } }
        public Int32 TMa_Saat1 { get { return CalculationWorkData.C_Saat1; } set { CalculationWorkData.C_Saat1 = value; } }
        public Int32 TMa_Saat2 { get { return CalculationWorkData.C_Saat2; } set { CalculationWorkData.C_Saat2 = value; } }
        public Int32 TMa_Saat3 { get { return CalculationWorkData.C_Saat3; } set { CalculationWorkData.C_Saat3 = value; } }
        public Int32 TMa_Saat4 { get { return CalculationWorkData.C_Saat4; } set { CalculationWorkData.C_Saat4 = value; } }
        public Int32 TMa_Saat5 { get { return CalculationWorkData.C_Saat5; } set { CalculationWorkData.C_Saat5 = value; } }
        public Int32 TMa_Saat6 { get { return CalculationWorkData.C_Saat6; } set { CalculationWorkData.C_Saat6 = value; } }
        /// <summary>
        /// TPrev_Ez, TAfter_Ez and TBain_Ez map to Nasr_Ez_Prev, Nasr_Ez_After and Nasr_Ez_Dbetwin,
        /// and the properties ending in 2 map to the Nasr_Ez_ members ending in 2; together with
        /// TEzafe_T these are the only properties here that touch the Nasr_Ez members.
        /// </summary>
        public Int32 TPrev_Ez { get { return CalculationWorkData.Nasr_Ez_Prev; } set { CalculationWorkData.Nasr_Ez_Prev = value; } }
        public Int32 TAfter_Ez { get { return CalculationWorkData.Nasr_Ez_After; } set { CalculationWorkData.Nasr_Ez_After = value; } }
        public Int32 TBain_Ez { get { return CalculationWorkData.Nasr_Ez_Dbetwin; } set { CalculationWorkData.Nasr_Ez_Dbetwin = value; } }
        public Int32 TPrev_Ez2 { get { return CalculationWorkData.Nasr_Ez_Prev2; } set { CalculationWorkData.Nasr_Ez_Prev2 = value; } }
        public Int32 TAfter_Ez2 { get { return CalculationWorkData.Nasr_Ez_After2; } set { CalculationWorkData.Nasr_Ez_After2 = value; } }
        public Int32 TBain_Ez2 { get { return CalculationWorkData.Nasr_Ez_Dbetwin2; } set { CalculationWorkData.Nasr_Ez_Dbetwin2 = value; } }
        /// <summary>
        /// TEzafe1 through THoliday_W use exactly the member names of their sources and convert
        /// nothing.
        /// </summary>
        public Int32 TEzafe1 { get { return CalculationWorkData.TEzafe1; } set { CalculationWorkData.TEzafe1 = value; } }
        public Int32 TEzafe2 { get { return CalculationWorkData.TEzafe2; } set { CalculationWorkData.TEzafe2 = value; } }
        public Int32 TEzafeM { get { return CalculationWorkData.TEzafeM; } set { CalculationWorkData.TEzafeM = value; } }
        public Int32 TTotal_W { get { return CalculationWorkData.TTotal_W; } set { CalculationWorkData.TTotal_W = value; } }
        public Int32 THoliday_W { get { return CalculationWorkData.THoliday_W; } set { CalculationWorkData.THoliday_W = value; } }
        /// <summary>
        /// TShabkari reads and writes TC_Shab_F; from here to TEz_Mazad the backing members carry a
        /// TC_ prefix that several property names drop.
        /// </summary>
        public Int32 TShabkari { get { return CalculationWorkData.TC_Shab_F; } set { CalculationWorkData.TC_Shab_F = value; } }
        public Int32 TC_Delay_Tim { get { return CalculationWorkData.TC_Delay_Tim; } set { CalculationWorkData.TC_Delay_Tim = value; } }
        public Int32 TC_Hurry_Tim { get { return CalculationWorkData.TC_Hurry_Tim; } set { CalculationWorkData.TC_Hurry_Tim = value; } }
        public Int32 TC_Absence_Tim { get { return CalculationWorkData.TC_Absence_Tim; } set { CalculationWorkData.TC_Absence_Tim = value; } }
        /// <summary>
        /// TAbs_s maps to TC_Abs_Tim, a different member from TC_Absence_Tim behind the property
        /// just above, so the two can hold different values.
        /// </summary>
        public Int32 TAbs_s { get { return CalculationWorkData.TC_Abs_Tim; } set { CalculationWorkData.TC_Abs_Tim = value; } }
        public Int32 TEz_Mazad { get { return CalculationWorkData.TC_Ez_Mazad; } set { CalculationWorkData.TC_Ez_Mazad = value; } }
        /// <summary>
        /// PTime has no setter and reads TotalHozoor, while TTimeHozor further down reads and
        /// writes TC_Work_Time; the two are backed by different members.
        /// </summary>
        public Int32 PTime { get { return CalculationWorkData.TotalHozoor; } }
        /// <summary>
        /// TAbs2Nul, TKasr2Milk, Abs2Mor, Mor2Nul and Mor2B_H map to TC_Abs_2Nul, TC_Kasr_2Milk,
        /// TC_Abs_2Mor, TC_Mor_2Nul and TC_Mor_2Bh, all as Int32 without narrowing.
        /// </summary>
        public Int32 TAbs2Nul { get { return CalculationWorkData.TC_Abs_2Nul; } set { CalculationWorkData.TC_Abs_2Nul = value; } }
        public Int32 TKasr2Milk { get { return CalculationWorkData.TC_Kasr_2Milk; } set { CalculationWorkData.TC_Kasr_2Milk = value; } }
        public Int32 Abs2Mor { get { return CalculationWorkData.TC_Abs_2Mor; } set { CalculationWorkData.TC_Abs_2Mor = value; } }
        public Int32 Mor2Nul { get { return CalculationWorkData.TC_Mor_2Nul; } set { CalculationWorkData.TC_Mor_2Nul = value; } }
        public Int32 Mor2B_H { get { return CalculationWorkData.TC_Mor_2Bh; } set { CalculationWorkData.TC_Mor_2Bh = value; } }
        /// <summary>
        /// Mo_R_BIM through Mo_R_ByContract take Int32 but store through a (byte) cast with no
        /// range check here, so in the default unchecked context assigning 256 stores 0 and 257
        /// stores 1.
        /// </summary>
        public Int32 Mo_R_BIM { get { return CalculationWorkData.R_Bim; } set { CalculationWorkData.R_Bim = (byte)value; } }
        public Int32 Mo_R_B_H1 { get { return CalculationWorkData.R_Bh1; } set { CalculationWorkData.R_Bh1 = (byte)value; } }
        public Int32 Mo_R_B_H2 { get { return CalculationWorkData.R_Bh2; } set { CalculationWorkData.R_Bh2 = (byte)value; } }
        public Int32 Mo_R_B_H3 { get { return CalculationWorkData.R_Bh3; } set { CalculationWorkData.R_Bh3 = (byte)value; } }
        public Int32 Mo_R_B_H4 { get { return CalculationWorkData.R_Bh4; } set { CalculationWorkData.R_Bh4 = (byte)value; } }
        /// <summary>
        /// Mo_R_ESTH and Mo_R_Este are distinct members: the first maps to R_Estehghagh, the second
        /// to R_Estelaji.
        /// </summary>
        public Int32 Mo_R_ESTH { get { return CalculationWorkData.R_Estehghagh; } set { CalculationWorkData.R_Estehghagh = (byte)value; } }
        public Int32 Mo_R_Este { get { return CalculationWorkData.R_Estelaji; } set { CalculationWorkData.R_Estelaji = (byte)value; } }
        public Int32 Mo_R_Za { get { return CalculationWorkData.R_Zayemani; } set { CalculationWorkData.R_Zayemani = (byte)value; } }
        public Int32 Mo_R_Tahs { get { return CalculationWorkData.R_Tahsili; } set { CalculationWorkData.R_Tahsili = (byte)value; } }
        public Int32 Mo_R_Varz { get { return CalculationWorkData.R_Varzeshi; } set { CalculationWorkData.R_Varzeshi = (byte)value; } }
        public Int32 Mo_R_EZD { get { return CalculationWorkData.R_Ezdevaj; } set { CalculationWorkData.R_Ezdevaj = (byte)value; } }
        public Int32 Mo_R_Fout { get { return CalculationWorkData.R_Fout; } set { CalculationWorkData.R_Fout = (byte)value; } }
        public Int32 Mo_R_Jan { get { return CalculationWorkData.R_Janbaz; } set { CalculationWorkData.R_Janbaz = (byte)value; } }
        public Int32 Mo_R_Tash { get { return CalculationWorkData.R_Tashviegari; } set { CalculationWorkData.R_Tashviegari = (byte)value; } }
        public Int32 Mo_R_HardWork { get { return CalculationWorkData.R_HardWork; } set { CalculationWorkData.R_HardWork = (byte)value; } }
        public Int32 Mo_R_Rasmi { get { return CalculationWorkData.R_Rasmi; } set { CalculationWorkData.R_Rasmi = (byte)value; } }
        public Int32 Mo_R_ByContract { get { return CalculationWorkData.R_ByContract; } set { CalculationWorkData.R_ByContract = (byte)value; } }
        /// <summary>
        /// Mam_1 to Mam_6 narrow to byte like the Mo_R_ properties and are backed by R_Mam1 to
        /// R_Mam6, not by the R2T_Mam members behind R2TMam1 to R2TMam6.
        /// </summary>
        public Int32 Mam_1 { get { return CalculationWorkData.R_Mam1; } set { CalculationWorkData.R_Mam1 = (byte)value; } }
        public Int32 Mam_2 { get { return CalculationWorkData.R_Mam2; } set { CalculationWorkData.R_Mam2 = (byte)value; } }
        public Int32 Mam_3 { get { return CalculationWorkData.R_Mam3; } set { CalculationWorkData.R_Mam3 = (byte)value; } }
        public Int32 Mam_4 { get { return CalculationWorkData.R_Mam4; } set { CalculationWorkData.R_Mam4 = (byte)value; } }
        public Int32 Mam_5 { get { return CalculationWorkData.R_Mam5; } set { CalculationWorkData.R_Mam5 = (byte)value; } }
        public Int32 Mam_6 { get { return CalculationWorkData.R_Mam6; } set { CalculationWorkData.R_Mam6 = (byte)value; } }
        public Int32 Kasr_Shift { get { return CalculationWorkData.Kasr_Shift; } set { CalculationWorkData.Kasr_Shift = value; } }
        /// <summary>
        /// Timer1 to Timer9 and Counter1 to Counter9 are numbered read-write Int32 slots with
        /// matching member names; this class gives them no meaning and never resets them, so any
        /// value left by earlier code is what the next reader sees.
        /// </summary>
        public Int32 Timer1 { get { return CalculationWorkData.Timer1; } set { CalculationWorkData.Timer1 = value; } }
        public Int32 Timer2 { get { return CalculationWorkData.Timer2; } set { CalculationWorkData.Timer2 = value; } }
        public Int32 Timer3 { get { return CalculationWorkData.Timer3; } set { CalculationWorkData.Timer3 = value; } }
        public Int32 Timer4 { get { return CalculationWorkData.Timer4; } set { CalculationWorkData.Timer4 = value; } }
        public Int32 Timer5 { get { return CalculationWorkData.Timer5; } set { CalculationWorkData.Timer5 = value; } }
        public Int32 Timer6 { get { return CalculationWorkData.Timer6; } set { CalculationWorkData.Timer6 = value; } }
        public Int32 Timer7 { get { return CalculationWorkData.Timer7; } set { CalculationWorkData.Timer7 = value; } }
        public Int32 Timer8 { get { return CalculationWorkData.Timer8; } set { CalculationWorkData.Timer8 = value; } }
        public Int32 Timer9 { get { return CalculationWorkData.Timer9; } set { CalculationWorkData.Timer9 = value; } }
        public Int32 Counter1 { get { return CalculationWorkData.Counter1; } set { CalculationWorkData.Counter1 = value; } }
        public Int32 Counter2 { get { return CalculationWorkData.Counter2; } set { CalculationWorkData.Counter2 = value; } }
        public Int32 Counter3 { get { return CalculationWorkData.Counter3; } set { CalculationWorkData.Counter3 = value; } }
        public Int32 Counter4 { get { return CalculationWorkData.Counter4; } set { CalculationWorkData.Counter4 = value; } }
        public Int32 Counter5 { get { return CalculationWorkData.Counter5; } set { CalculationWorkData.Counter5 = value; } }
        public Int32 Counter6 { get { return CalculationWorkData.Counter6; } set { CalculationWorkData.Counter6 = value; } }
        public Int32 Counter7 { get { return CalculationWorkData.Counter7; } set { CalculationWorkData.Counter7 = value; } }
        public Int32 Counter8 { get { return CalculationWorkData.Counter8; } set { CalculationWorkData.Counter8 = value; } }
        public Int32 Counter9 { get { return CalculationWorkData.Counter9; } set { CalculationWorkData.Counter9 = value; } }
        /// <summary>
        /// TTimeHozor reads and writes TC_Work_Time, and Tezafe_J reads and writes TEzafeJobran;
        /// both names differ from their backing members.
        /// </summary>
        public Int32 TTimeHozor { get { return CalculationWorkData.TC_Work_Time; } set { CalculationWorkData.TC_Work_Time = value; } }
        public Int32 Tezafe_J { get { return CalculationWorkData.TEzafeJobran; } set { CalculationWorkData.TEzafeJobran = value; } }
        public Int32 TMo_S_Jan { get { return CalculationWorkData.TMo_S_Jan; } set { CalculationWorkData.TMo_S_Jan = value; } }
        /// <summary>
        /// Full_Night and FullNight above are interchangeable: both read and write
        /// CalculationWorkData.Full_Night, so a write through either is returned by both.
        /// </summary>
        public Boolean Full_Night { get { return CalculationWorkData.Full_Night; } set { CalculationWorkData.Full_Night = value; } }
        /// <summary>
        /// DelayFloatingTimeT, HurryFloatingTimeT and FloatingCountT are backed by
        /// DelayFloatingTime, HurryFloatingTime and FloatingCount; FloatingCountT is byte-typed, so
        /// callers assigning from an Int32 must cast explicitly.
        /// </summary>
        public Int32 DelayFloatingTimeT { get { return CalculationWorkData.DelayFloatingTime; } set { CalculationWorkData.DelayFloatingTime = value; } }
        public Int32 HurryFloatingTimeT { get { return CalculationWorkData.HurryFloatingTime; } set { CalculationWorkData.HurryFloatingTime = value; } }
        public byte FloatingCountT { get { return CalculationWorkData.FloatingCount; } set { CalculationWorkData.FloatingCount = value; } }
        public Int32 TEzafe_S { get { return CalculationWorkData.TEzafe_S; } set { CalculationWorkData.TEzafe_S = value; } }
        /// <summary>
        /// Mo_R_Za1To30 and Mo_R_Bim1To30 are byte on both sides, unlike Mo_R_Za and Mo_R_BIM
        /// above, which accept Int32 and narrow inside the setter; they are backed by the separate
        /// members R_Zayemani1To30 and R_Bim1To30.
        /// </summary>
        public byte Mo_R_Za1To30 { get { return CalculationWorkData.R_Zayemani1To30; } set { CalculationWorkData.R_Zayemani1To30 = value; } }
        public byte Mo_R_Bim1To30 { get { return CalculationWorkData.R_Bim1To30; } set { CalculationWorkData.R_Bim1To30 = value; } }
        /// <summary>
        /// From Kasr_EsthTypeEnum down to Mandeh the properties have no setters, so procedure code
        /// can read these values but cannot change them through this class.
        /// </summary>
        public DalnoroDefinitions.KasrEsthTypeEnumeration Kasr_EsthTypeEnum { get { return CalculationWorkData.KasrEsthTypeEnum; } }
        /// <summary>
        /// Inc_Work and Mandeh below cast their source members explicitly to Int32; if a source
        /// holds a fraction, a C# numeric cast drops it toward zero, so 7.9 reads as 7 and -7.9 as
        /// -7.
        /// </summary>
        public Int32 Inc_Work { get { return (Int32) CalculationWorkData.Inc_Work; } }
        public Int32 Hs_KasrEsth { get { return CalculationWorkData.Hs_KasrEsth; } }
        public Int32 CMaxMonthOver { get { return CalculationWorkData.CMaxMonthOver; } }
        /// <summary>
        /// Mazad_Flag and Mazad_FlagEnum read the same member, the first as a raw Int32 and the
        /// second cast to EzTypeEmployeeEnumeration without checking that the number is a defined
        /// member, so an unnamed value still comes back as that enum type.
        /// </summary>
        public Int32 Mazad_Flag { get { return CalculationWorkData.Mazad_Flag; } }
        public DalnoroDefinitions.EzTypeEmployeeEnumeration Mazad_FlagEnum { get { return (DalnoroDefinitions.EzTypeEmployeeEnumeration) CalculationWorkData.Mazad_Flag; } }
        /// <summary>
        /// C_Mazad_Time, C_Mazad_TimeR and C_Mazad_TimeRz read members of the same names and
        /// convert nothing.
        /// </summary>
        public Int32 C_Mazad_Time { get { return CalculationWorkData.C_Mazad_Time; } }
        public Int32 C_Mazad_TimeR { get { return CalculationWorkData.C_Mazad_TimeR; } }
        public Int32 C_Mazad_TimeRz { get { return CalculationWorkData.C_Mazad_TimeRz; } }
        public Int32 Mandeh { get { return (int) CalculationWorkData.Mandeh; } }
        /// <summary>
        /// Temp1 to Temp20 are numbered read-write Int32 slots that map one-to-one to the
        /// same-named members; nothing here clears them between uses, so a procedure reading one
        /// sees whatever value was last written to CalculationWorkData.
        /// </summary>
        public Int32 Temp1 { get { return CalculationWorkData.Temp1; } set { CalculationWorkData.Temp1 = value; } }
        public Int32 Temp2 { get { return CalculationWorkData.Temp2; } set { CalculationWorkData.Temp2 = value; } }
        public Int32 Temp3 { get { return CalculationWorkData.Temp3; } set { CalculationWorkData.Temp3 = value; } }
        public Int32 Temp4 { get { return CalculationWorkData.Temp4; } set { CalculationWorkData.Temp4 = value; } }
        public Int32 Temp5 { get { return CalculationWorkData.Temp5; } set { CalculationWorkData.Temp5 = value; } }
        public Int32 Temp6 { get { return CalculationWorkData.Temp6; } set { CalculationWorkData.Temp6 = value; } }
        public Int32 Temp7 { get { return CalculationWorkData.Temp7; } set { CalculationWorkData.Temp7 = value; } }
        public Int32 Temp8 { get { return CalculationWorkData.Temp8; } set { CalculationWorkData.Temp8 = value; } }
        public Int32 Temp9 { get { return CalculationWorkData.Temp9; } set { CalculationWorkData.Temp9 = value; } }
        public Int32 Temp10 { get { return CalculationWorkData.Temp10; } set { CalculationWorkData.Temp10 = value; } }
        public Int32 Temp11 { get { return CalculationWorkData.Temp11; } set { CalculationWorkData.Temp11 = value; } }
        public Int32 Temp12 { get { return CalculationWorkData.Temp12; } set { CalculationWorkData.Temp12 = value; } }
        public Int32 Temp13 { get { return CalculationWorkData.Temp13; } set { CalculationWorkData.Temp13 = value; } }
        public Int32 Temp14 { get { return CalculationWorkData.Temp14; } set { CalculationWorkData.Temp14 = value; } }
        public Int32 Temp15 { get { return CalculationWorkData.Temp15; } set { CalculationWorkData.Temp15 = value; } }
        public Int32 Temp16 { get { return CalculationWorkData.Temp16; } set { CalculationWorkData.Temp16 = value; } }
        public Int32 Temp17 { get { return CalculationWorkData.Temp17; } set { CalculationWorkData.Temp17 = value; } }
        public Int32 Temp18 { get { return CalculationWorkData.Temp18; } set { CalculationWorkData.Temp18 = value; } }
        public Int32 Temp19 { get { return CalculationWorkData.Temp19; } set { CalculationWorkData.Temp19 = value; } }
        public Int32 Temp20 { get { return CalculationWorkData.Temp20; } set { CalculationWorkData.Temp20 = value; } }
    }
}
