/*
 * Presents one employee's month to a calculation step as a flat set of int, byte, bool and enum
 * properties over a CalculationEmployeeWorkData held by the base class. Identity and placement
 * properties read fields of the work-year record and have no setter. Settable properties store
 * straight into working members inherited from BaseProc; several go through a byte cast that keeps
 * only the low eight bits, and several use names that differ from their members. Other properties
 * are derived on each read: day counts from the month's start and end dates, month and year from
 * the normal end date, sums of day or overtime terms, and an enum chosen from one flag. The only
 * state declared here is the script kardex value, which starts at 0.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using System;
namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    /// <summary>
    /// Flat view of one employee's monthly figures for a calculation step. Read-only members come
    /// straight from the work-year record in the base data; settable members are working values
    /// that the step fills in and reads back. Each wrapper maps to exactly one backing member, so
    /// renaming a wrapper changes what scripts see but not the storage.
    /// </summary>
    public class MonthProcData : BaseProc
    {
        /// <summary>
        /// All state lives in the base class built from employeeWorkData. Nothing is copied here
        /// except ScriptKardexValue, so every read reflects the current base values.
        /// </summary>
        public MonthProcData(CalculationEmployeeWorkData employeeWorkData) : base(employeeWorkData) { }

        /// <summary>
        /// Identity and placement values from here to BranchCode have no setter, so a step can read
        /// them but cannot change them through this class.
        /// </summary>
        public int Emp_No => _employeeWorkData._WorkYear.Emp_No;

        /// <summary>
        /// Passed through as int?, so a missing position arrives as null. This differs from Grp1_No
        /// to Grp5_No, which turn null into 0.
        /// </summary>
        public int? Pos_No => _employeeWorkData._WorkYear.Pos_No;

        /// <summary>
        /// Returned as the record's short value rather than widened to int, and unlike the numbered
        /// group codes below it cannot be null.
        /// </summary>
        public short Grp_No => _employeeWorkData._WorkYear.Grp_No;

        public int Grp1_No
        {
            get
            {
                // A missing group code reads as 0, so callers cannot tell "no group" from a real
                // code of 0. The same rule applies to Grp2_No through Grp5_No.
                int? tmp = _employeeWorkData._WorkYear.Grp1_No;
                // Written as a ternary, but the result is the same as tmp ?? 0. Example: a stored
                // 14 returns 14.
                return tmp.HasValue? tmp.Value:0;
            }
        }

        public int Grp2_No
        {
            get
            {
                int? tmp = _employeeWorkData._WorkYear.Grp2_No;
                return tmp.HasValue ? tmp.Value : 0;
            }
        }

        public int Grp3_No
        {
            get
            {
                int? tmp = _employeeWorkData._WorkYear.Grp3_No;
                return tmp.HasValue ? tmp.Value : 0;
            }
        }

        public int Grp4_No
        {
            get
            {
                int? tmp = _employeeWorkData._WorkYear.Grp4_No;
                return tmp.HasValue ? tmp.Value : 0;
            }
        }

        public int Grp5_No
        {
            get
            {
                int? tmp = _employeeWorkData._WorkYear.Grp5_No;
                return tmp.HasValue ? tmp.Value : 0;
            }
        }

        /// <summary>
        /// Returned as the record's enum value with no cast, unlike Is_UniqEnum and
        /// FloatingTypeEnum, which cast from the stored type.
        /// </summary>
        public FixKarEnumeration Fix_KarEnum => _employeeWorkData._WorkYear.Fix_KarEnum;

        /// <summary>
        /// Section and service numbers stay nullable like Pos_No, so the caller must handle null.
        /// </summary>
        public int? Sec_No => _employeeWorkData._WorkYear.Sec_No;

        /// <summary>
        /// Read-only from the work-year record. The settable Nof_Servic further down stores into a
        /// different member, Servic.
        /// </summary>
        public int? Servic_No => _employeeWorkData._WorkYear.Servic_No;

        /// <summary>
        /// Plain cast with no range check. A stored value with no matching enum member passes
        /// through as an unnamed enum value rather than failing.
        /// </summary>
        public IsUniqueEnumeration Is_UniqEnum => (IsUniqueEnumeration)_employeeWorkData._WorkYear.Is_UniqEnum;

        /// <summary>
        /// Is_Janbaz and Janbaz_Tim are read independently. Nothing here zeroes Janbaz_Tim when
        /// Is_Janbaz is false, so a step that needs that rule must check the flag itself.
        /// </summary>
        public bool Is_Janbaz => _employeeWorkData._WorkYear.Is_Janbaz;

        public int Janbaz_Tim => _employeeWorkData._WorkYear.Janbaz_Tim;

        /// <summary>
        /// Exposed as int rather than as the enum, so comparisons against this value use the
        /// numeric codes.
        /// </summary>
        public int Emp_Type => (int)_employeeWorkData._WorkYear.Emp_Type;

        /// <summary>
        /// Cast to int in the same way as Emp_Type, so both are compared as numeric codes.
        /// </summary>
        public int Emp_Sex => (int)_employeeWorkData._WorkYear.Emp_Sex;

        /// <summary>
        /// Plain cast with no range check, as with Is_UniqEnum.
        /// </summary>
        public FloatingTypeEnumeration FloatingTypeEnum => (FloatingTypeEnumeration)_employeeWorkData._WorkYear.Floating_Type;

        /// <summary>
        /// Read-only work-year value. The settable Jobran below stores into a different member,
        /// Year2Month_Jobran, so the two can hold different values.
        /// </summary>
        public int MJobran => _employeeWorkData._WorkYear.MJobran;

        /// <summary>
        /// Read-only short from the work-year record, whereas the settable FloatingCountT further
        /// down is a byte member of the working data.
        /// </summary>
        public short MaxFloatingCount => _employeeWorkData._WorkYear.MaxFloatingCount;

        /// <summary>
        /// Each SpecCodeNValue reads GnrlSpecValueN with the same N, from 1 to 10, and has no
        /// setter. The settable Timer wrappers below use separate _SpecCodeValue members with a
        /// shifted number.
        /// </summary>
        public int SpecCode1Value => _employeeWorkData._WorkYear.GnrlSpecValue1;
        public int SpecCode2Value => _employeeWorkData._WorkYear.GnrlSpecValue2;
        public int SpecCode3Value => _employeeWorkData._WorkYear.GnrlSpecValue3;
        public int SpecCode4Value => _employeeWorkData._WorkYear.GnrlSpecValue4;
        public int SpecCode5Value => _employeeWorkData._WorkYear.GnrlSpecValue5;
        public int SpecCode6Value => _employeeWorkData._WorkYear.GnrlSpecValue6;
        public int SpecCode7Value => _employeeWorkData._WorkYear.GnrlSpecValue7;
        public int SpecCode8Value => _employeeWorkData._WorkYear.GnrlSpecValue8;
        public int SpecCode9Value => _employeeWorkData._WorkYear.GnrlSpecValue9;
        public int SpecCode10Value => _employeeWorkData._WorkYear.GnrlSpecValue10;

        /// <summary>
        /// Exposed under a different name from its field, Branch_No, so search for both names when
        /// tracing where the branch is used.
        /// </summary>
        public int BranchCode => _employeeWorkData._WorkYear.Branch_No;

        /// <summary>
        /// Jam Ruz Kari Mahane Shamsi Kamel.
        /// </summary>
        public int Emp_Days
        {
            // Both ends go through ToDateTime, so the subtraction runs on Gregorian DateTime
            // values and counts actual days whatever the Persian month length. Example: a 31-day
            // month from day 1 to day 31 gives 30 + 1 = 31. If the end date were one day before
            // the start, the result would be -1 + 1 = 0.
            get
            {
                // Inclusive count of calendar days from the month's start date to its end date.
                PersianDateTime _tmpPDT = EndOfMo_Date;

                // Taking .Date drops the time of day before subtracting. Without it, a start on
                // day 1 at 10:00 and an end on day 31 at 09:00 differ by 29 days 23 hours, so Days
                // would be 29 and the count would be 30 instead of 31.
                DateTime lastDay = _tmpPDT.ToDateTime().Date;

                // The same local is reused for the start date; from the end date, only lastDay is
                // kept.
                _tmpPDT = StartOfMo_Date;

                return (lastDay - _tmpPDT.ToDateTime().Date).Days + 1;
            }
        }

        /// <summary>
        /// Declared in this class, not the base, so it starts at 0 for each new instance and is not
        /// filled from the employee work data.
        /// </summary>
        private int _ScriptKardexValue = 0;
        /// <summary>
        /// Plain get and set with no check, so any int a script writes is read back unchanged.
        /// </summary>
        public int ScriptKardexValue
        {
            get { return _ScriptKardexValue; }
            set { _ScriptKardexValue = value; }
        }

        /// <summary>
        /// _Ex_5Shanbe and _Ex_Friday, exposed by this property and the next, are terms of both
        /// ToT_Days and Inc_Work.
        /// </summary>
        public int Nof_5Shanb => _Ex_5Shanbe;

        public int Nof_Friday => _Ex_Friday;

        /// <summary>
        /// Holidays is also a term of both totals. Example for ToT_Days: _Working_Days 22,
        /// _Ex_5Shanbe 4, _Ex_Friday 4 and Holidays 1 give 22 + 4 + 4 + 1 = 31.
        /// </summary>
        public int Nof_Holiday => Holidays;

        /// <summary>
        /// Unlike Inc_Work, this total does not include weekly days and reads _Working_Days rather
        /// than Working_Days. The two totals can therefore differ for the same month.
        /// </summary>
        public int ToT_Days => _Working_Days + _Ex_5Shanbe + _Ex_Friday + Holidays;

        public int S_Date
        {
            // Recomputed from StartOfMo_Date on each read. The integer layout is whatever
            // PersianDateTime.ToInteger produces, so compare S_Date only with values from the same
            // method, such as E_Date.
            get
            {
                // Integer form of the start date.
                PersianDateTime _tmpPDT = StartOfMo_Date;

                return _tmpPDT.ToInteger();
            }
        }

        public int E_Date
        {
            // Uses EndOfMo_Date, the same date Emp_Days ends on. C_Month and C_Year read
            // NormalEndOfMo_Date instead, so E_Date and C_Month can come from different dates.
            get
            {
                // Integer form of the end date.
                PersianDateTime _tmpPDT = EndOfMo_Date;

                return _tmpPDT.ToInteger();
            }
        }

        /// <summary>
        /// Reads _Week_Days, whereas Inc_Work reads Week_Days. Keep that difference in mind when
        /// comparing this count with that total.
        /// </summary>
        public int Nof_Haftegi => _Week_Days;

        /// <summary>
        /// Mah Shamsi
        /// </summary>
        public int C_Month { get { PersianDateTime _tmpPDT = NormalEndOfMo_Date; return _tmpPDT.Month; } }

        /// <summary>
        /// Sal Shamsi
        /// </summary>
        public int C_Year { get { PersianDateTime _tmpPDT = NormalEndOfMo_Date; return _tmpPDT.Year; } }

        /// <summary>
        /// ADI 0 , BOF 1 
        /// </summary>
        public int Adi
        {
            // Returns what the setter narrowed, so a script that wrote 300 gets 44 here rather
            // than 300.
            get
            {
                return _Adi;
            }
            set
            {
                // Narrowed to byte. In the default unchecked context, values outside 0..255 wrap
                // rather than throw: for example 256 is stored as 0 and -1 is read back as 255.
                _Adi = (byte)value;
            }
        }

        ////T2_NameOption (MoAshkal)
        public int R2TSh
        {
            // R2TSh through R2TAbs are int pass-throughs. Unlike Adi, Abs_R, the Mo_R wrappers and
            // Mam_1 to Mam_6, their setters do not narrow, so any int, including negatives and
            // values above 255, is stored as given.
            get
            {
                return R2T_Sh;
            }
            set
            {
                R2T_Sh = value;
            }
        }
        public int R2TBh1
        {
            get
            {
                // R2TBh1 to R2TBh4 map to R2T_Bh1 to R2T_Bh4 in the same order.
                return R2T_Bh1;
            }
            set
            {
                R2T_Bh1 = value;
            }
        }

        public int R2TBh2
        {
            get
            {
                return R2T_Bh2;
            }
            set
            {
                R2T_Bh2 = value;
            }
        }

        public int R2TBh3
        {
            get
            {
                return R2T_Bh3;
            }
            set
            {
                R2T_Bh3 = value;
            }
        }

        public int R2TBh4
        {
            get
            {
                return R2T_Bh4;
            }
            set
            {
                R2T_Bh4 = value;
            }
        }
        public int R2TBim
        {
            get
            {
                // Backed by R2T_Bim, which is separate from MoAshkal_BimTadil behind Mo_R_BIM.
                // That wrapper narrows to byte, while this one keeps the full int.
                return R2T_Bim;
            }
            set
            {
                R2T_Bim = value;
            }
        }
        public int R2TEstelaji
        {
            get
            {
                // Close in name to Mo_R_Este, but the two use different members, R2T_Estelaji here
                // and MoAshkal_Estelaji there.
                return R2T_Estelaji;
            }
            set
            {
                R2T_Estelaji = value;
            }
        }
        public int R2THardWork
        {
            get
            {
                return R2T_HardWork;
            }
            set
            {
                R2T_HardWork = value;
            }
        }
        public int R2TZayeman
        {
            get
            {
                // Stored in R2T_Zayeman as a full int. Mo_R_Za and Mo_R_Za1To30 use their own
                // MoAshkal members and keep only byte values.
                return R2T_Zayeman;
            }
            set
            {
                R2T_Zayeman = value;
            }
        }
        public int R2TTahs
        {
            get
            {
                return R2T_Tahs;
            }
            set
            {
                R2T_Tahs = value;
            }
        }
        public int R2TVarz
        {
            get
            {
                return R2T_Varz;
            }
            set
            {
                R2T_Varz = value;
            }
        }
        public int R2TEzd
        {
            get
            {
                return R2T_Ezd;
            }
            set
            {
                R2T_Ezd = value;
            }
        }
        public int R2TFout
        {
            get
            {
                return R2T_Fout;
            }
            set
            {
                R2T_Fout = value;
            }
        }
        public int R2TJan
        {
            get
            {
                return R2T_Jan;
            }
            set
            {
                R2T_Jan = value;
            }
        }
        public int R2TTash
        {
            get
            {
                return R2T_Tash;
            }
            set
            {
                R2T_Tash = value;
            }
        }
        public int R2TRasmi
        {
            get
            {
                return R2T_Rasmi;
            }
            set
            {
                R2T_Rasmi = value;
            }
        }
        public int R2TTavafoghi
        {
            get
            {
                return R2T_Tavafoghi;
            }
            set
            {
                R2T_Tavafoghi = value;
            }
        }
        public int R2TMam1
        {
            get
            {
                // R2TMam1 to R2TMam6 keep full ints in R2T_Mam1 to R2T_Mam6. Mam_1 to Mam_6
                // further down store into Mam_Mor1_Mo to Mam_Mor6_Mo through a byte cast.
                return R2T_Mam1;
            }
            set
            {
                R2T_Mam1 = value;
            }
        }
        public int R2TMam2
        {
            get
            {
                return R2T_Mam2;
            }
            set
            {
                R2T_Mam2 = value;
            }
        }
        public int R2TMam3
        {
            get
            {
                return R2T_Mam3;
            }
            set
            {
                R2T_Mam3 = value;
            }
        }
        public int R2TMam4
        {
            get
            {
                return R2T_Mam4;
            }
            set
            {
                R2T_Mam4 = value;
            }
        }
        public int R2TMam5
        {
            get
            {
                return R2T_Mam5;
            }
            set
            {
                R2T_Mam5 = value;
            }
        }
        public int R2TMam6
        {
            get
            {
                return R2T_Mam6;
            }
            set
            {
                R2T_Mam6 = value;
            }
        }
        public int R2TAbs
        {
            get
            {
                // Kept as an int, unlike Abs_R, which writes Abs_Rasmi through a byte cast.
                return R2T_Abs;
            }
            set
            {
                R2T_Abs = value;
            }
        }

        //Doro , A_Pay
        public int TEz_Pay
        {
            get
            {
                // The property name does not follow its member: TEz_Pay stores in T_Et1_Pay, and
                // TEzafe_T, next, stores in T_Et2_Pay.
                return T_Et1_Pay;
            }
            set
            {
                T_Et1_Pay = value;
            }
        }

        //Ek_Pay
        public int TEzafe_T
        {
            get
            {
                return T_Et2_Pay;
            }
            set
            {
                T_Et2_Pay = value;
            }
        }

        //Tezafe
        public int TSum_Ezafe
        {
            get
            {
                // Stored in its own member and not derived in this class from TEz_Pay and
                // TEzafe_T. A step that changes those must also set this value if it needs the
                // sum.
                return T_Sum_Et;
            }
            set
            {
                T_Sum_Et = value;
            }
        }

        //Nevbat
        public int Nowbat
        {
            get
            {
                // Maps to Shifts. The per-shift counts Nof_Sh1 to Nof_Sh3 use other members, and
                // nothing here keeps Nowbat equal to their sum.
                return Shifts;
            }
            set
            {
                Shifts = value;
            }
        }



        public double Peldavia_Percent
        {
            get
            {
                // Stored as a double with no rounding and no range check; this class does not fix
                // the scale of the percentage.
                return Shift_Percent;
            }
            set
            {
                Shift_Percent = value;
            }
        }
        public bool FullNight
        {
            // Goes through the Full_Night property below, so FullNight and Full_Night always share
            // the same storage.
            get
            {
                return Full_Night;
            }
            set
            {
                Full_Night = value;
            }
        }
        public int Jobran
        {
            get
            {
                // Settable working value in Year2Month_Jobran, distinct from the read-only MJobran
                // taken from the work-year record.
                return Year2Month_Jobran;
            }
            set
            {
                Year2Month_Jobran = value;
            }
        }

        public int Abs_R
        {
            get
            {
                // Returns the narrowed value, so a script that wrote 256 reads 0 here.
                return Abs_Rasmi;
            }
            set
            {
                // Narrowed to byte like Adi, so values above 255 wrap; for example 300 is stored
                // as 44.
                Abs_Rasmi = (byte)value;
            }
        }

        /// <summary>
        /// Read-only year-level values. Steps can read them here but cannot change them through
        /// this class.
        /// </summary>
        public int NakhalesTime => _Year_Nakhales_T;

        /// <summary>
        /// Read-only like NakhalesTime, but backed by a separate year-level member, _Year_Nakhales.
        /// </summary>
        public int Nakhales => _Year_Nakhales;

        /// <summary>
        /// A stored base member, not derived from the month's dates. No rule in this class relates
        /// it to Emp_Days.
        /// </summary>
        public int No_Emp_Days => _No_Emp_Days;

        public int TMo_S_Sha
        {
            get
            {
                // From TMo_S_Sha to TMovajahDelay, each property is a plain int pass-through under
                // a shortened name. For example, TMo_S_Bh1 stores in TMonth_S_Bhr1 and TTakhir_S
                // in T_Takhir_Sanie.
                return TMonth_S_Sham;
            }
            set
            {
                TMonth_S_Sham = value;
            }
        }

        public int Mo_S_Var
        {
            get
            {
                return Month_S_Varz;
            }
            set
            {
                Month_S_Varz = value;
            }
        }

        public int Mo_S_Ba1
        {
            get
            {
                // Unlike the TMo_S properties around them, Mo_S_Var, Mo_S_Ba1 and Mo_S_Ba2 map to
                // Month_S members that have no T prefix.
                return Month_S_Bad1;
            }
            set
            {
                Month_S_Bad1 = value;
            }
        }

        public int Mo_S_Ba2
        {
            get
            {
                return Month_S_Bad2;
            }
            set
            {
                Month_S_Bad2 = value;
            }
        }

        public int TMo_S_Bh1
        {
            get
            {
                return TMonth_S_Bhr1;
            }
            set
            {
                TMonth_S_Bhr1 = value;
            }
        }

        public int TMo_S_Bh2
        {
            get
            {
                return TMonth_S_Bhr2;
            }
            set
            {
                TMonth_S_Bhr2 = value;
            }
        }

        public int TMo_S_Bh3
        {
            get
            {
                return TMonth_S_Bhr3;
            }
            set
            {
                TMonth_S_Bhr3 = value;
            }
        }

        public int TMo_S_Tahs
        {
            get
            {
                return TMonth_S_Tahs;
            }
            set
            {
                TMonth_S_Tahs = value;
            }
        }

        public int TTakhir_S
        {
            get
            {
                return T_Takhir_Sanie;
            }
            set
            {
                T_Takhir_Sanie = value;
            }
        }

        public int TMovajahDelay
        {
            get
            {
                // Stored separately from TTakhir_S, and no link between the two is kept here.
                return T_Movajahe_TakhirSanie;
            }
            set
            {
                T_Movajahe_TakhirSanie = value;
            }
        }

        // Sh1 {
        public byte Nof_Sh1
        {
            get
            {
                // Typed as byte, so callers holding an int must cast before assigning. The
                // narrowing then happens in the caller's cast, not silently inside the setter as
                // it does for the int-typed Mo_R wrappers.
                return Shift1_Count;
            }
            set
            {
                Shift1_Count = value;
            }
        }

        // Sh2 {
        public byte Nof_Sh2
        {
            get
            {
                return Shift2_Count;
            }
            set
            {
                Shift2_Count = value;
            }
        }

        // Sh3 {
        public byte Nof_Sh3
        {
            get
            {
                return Shift3_Count;
            }
            set
            {
                Shift3_Count = value;
            }
        }

        // Sob {
        public int Nof_BreakFast
        {
            get
            {
                // Meal counts are ints, unlike the byte shift counts above, so values above 255
                // are kept.
                return BreakFast_Count;
            }
            set
            {
                BreakFast_Count = value;
            }
        }

        // No_Suat
        public int Nof_Lunch
        {
            get
            {
                return Lunch_Count;
            }
            set
            {
                Lunch_Count = value;
            }
        }

        // Shb
        public int Nof_Diner
        {
            get
            {
                return Diner_Count;
            }
            set
            {
                Diner_Count = value;
            }
        }

        // No_Servic {
        public int Nof_Servic
        {
            get
            {
                // Settable member Servic, separate from the read-only Servic_No taken from the
                // work-year record.
                return Servic;
            }
            set
            {
                Servic = value;
            }
        }

        // One Day Sepas Ez To Month AS Exa
        public int Mo_From_Ez
        {
            get
            {
                // Plain int pass-through to Month_From_Ezafe, with no range check.
                return Month_From_Ezafe;
            }
            set
            {
                Month_From_Ezafe = value;
            }
        }

        // Doros {
        public int TMa_Saat1
        {
            get
            {
                // TMa_Saat1 to TMa_Saat6 store in T_M_Time1 to T_M_Time6 with the same number.
                return T_M_Time1;
            }
            set
            {
                T_M_Time1 = value;
            }
        }

        // Ek_Saats
        public int TMa_Saat2
        {
            get
            {
                return T_M_Time2;
            }
            set
            {
                T_M_Time2 = value;
            }
        }

        // Bon {San_10
        public int TMa_Saat3
        {
            get
            {
                return T_M_Time3;
            }
            set
            {
                T_M_Time3 = value;
            }
        }

        // Man
        public int TMa_Saat4
        {
            get
            {
                return T_M_Time4;
            }
            set
            {
                T_M_Time4 = value;
            }
        }

        // S20 {
        public int TMa_Saat5
        {
            get
            {
                return T_M_Time5;
            }
            set
            {
                T_M_Time5 = value;
            }
        }

        // Sa_21
        public int TMa_Saat6
        {
            get
            {
                return T_M_Time6;
            }
            set
            {
                T_M_Time6 = value;
            }
        }

        public int TPrev_Ez
        {
            get
            {
                // The Prev, After and Bain values and their 2 variants are six separate members.
                // This class neither sums them nor copies values between the two sets.
                return T_Prev_Ez;
            }
            set
            {
                T_Prev_Ez = value;
            }
        }

        public int TAfter_Ez
        {
            get
            {
                return T_After_Ez;
            }
            set
            {
                T_After_Ez = value;
            }
        }

        public int TBain_Ez
        {
            get
            {
                return T_Bain_Ez;
            }
            set
            {
                T_Bain_Ez = value;
            }
        }


        // EzeChand
        public int TPrev_Ez2
        {
            get
            {
                return T_Prev_Ez2;
            }
            set
            {
                T_Prev_Ez2 = value;
            }
        }

        public int TAfter_Ez2
        {
            get
            {
                return T_After_Ez2;
            }
            set
            {
                T_After_Ez2 = value;
            }
        }

        public int TBain_Ez2
        {
            get
            {
                return T_Bain_Ez2;
            }
            set
            {
                T_Bain_Ez2 = value;
            }
        }


        // Ezafeh
        public int TEzafe1
        {
            get
            {
                return T_Ezafe1;
            }
            set
            {
                T_Ezafe1 = value;
            }
        }

        public int TEzafe2
        {
            get
            {
                return T_Ezafe2;
            }
            set
            {
                T_Ezafe2 = value;
            }
        }

        public int TEzafeM
        {
            get
            {
                // Stored in its own member and not derived here from TEzafe1 and TEzafe2.
                return T_EzafeM;
            }
            set
            {
                T_EzafeM = value;
            }
        }

        // Jm_WorkHour
        public int TTotal_W
        {
            get
            {
                // TTotal_W, THoliday_W and TShabkari are independent stored ints. Nothing here
                // checks that holiday or night time stays within TTotal_W.
                return T_Total_W;
            }
            set
            {
                T_Total_W = value;
            }
        }


        // H_WorkHour
        public int THoliday_W
        {
            get
            {
                return T_Holiday_W;
            }
            set
            {
                T_Holiday_W = value;
            }
        }

        // Shghd {
        public int TShabkari
        {
            get
            {
                return T_ShabKari;
            }
            set
            {
                T_ShabKari = value;
            }
        }

        public int TC_Delay_Tim
        {
            get
            {
                // Although their member names say computed, TC_Delay_Tim, TC_Hurry_Tim and
                // TC_Absence_Tim have setters, so a step can overwrite these totals.
                return T_Computed_DelayTime;
            }
            set
            {
                T_Computed_DelayTime = value;
            }
        }

        public int TC_Hurry_Tim
        {
            get
            {
                return T_Computed_HurryTime;
            }
            set
            {
                T_Computed_HurryTime = value;
            }
        }

        public int TC_Absence_Tim
        {
            get
            {
                return T_Computed_AbsenceTime;
            }
            set
            {
                T_Computed_AbsenceTime = value;
            }
        }

        // Tbus
        public int TAbs_s
        {
            get
            {
                // Maps to T_Abs_s, a member separate from the ones behind TC_Absence_Tim and
                // TAbs2Nul.
                return T_Abs_s;
            }
            set
            {
                T_Abs_s = value;
            }
        }

        // T_Ezaf_T {
        public int TEz_Mazad
        {
            get
            {
                // Stored in T_Ez_Mazad and not linked here to C_Mazad_Time, which is recomputed
                // from its Overtime terms on each read.
                return T_Ez_Mazad;
            }
            set
            {
                T_Ez_Mazad = value;
            }
        }

        // Manzorbakhshodegi
        public int PTime => _P_Time_Manzobakhshode_Karkard;   //Computed

        public int TAbs2Nul
        {
            // TAbs2Nul, TKasr2Milk, Abs2Mor, Mor2Nul and Mor2B_H are plain int pass-throughs.
            // Abs2Mor and the Mor2 properties drop the T prefix and store in Abs2Moror, Moror2Nul
            // and Moror2Bon_H.
            get
            {
                return T_Abs2Nul;
            }
            set
            {
                T_Abs2Nul = value;
            }
        }

        public int TKasr2Milk
        {
            get
            {
                return T_Kasr2Milk;
            }
            set
            {
                T_Kasr2Milk = value;
            }
        }

        public int Abs2Mor
        {
            get
            {
                return Abs2Moror;
            }
            set
            {
                Abs2Moror = value;
            }
        }

        public int Mor2Nul
        {
            get
            {
                return Moror2Nul;
            }
            set
            {
                Moror2Nul = value;
            }
        }

        public int Mor2B_H
        {
            get
            {
                return Moror2Bon_H;
            }
            set
            {
                Moror2Bon_H = value;
            }
        }


        public int Mo_R_BIM
        {
            get
            {
                // The getter widens the stored value back to int. A read right after a write
                // through the setter below therefore lies in 0..255.
                return MoAshkal_BimTadil;
            }
            set
            {
                // Every Mo_R wrapper from here to Mo_R_ByContract narrows to byte. An assigned
                // value is kept only modulo 256: for example 260 reads back as 4.
                MoAshkal_BimTadil = (byte)value;
            }
        }

        public int Mo_R_B_H1
        {
            // Mo_R_B_H1 to Mo_R_B_H4 use MoAshkal_BonBalahsarp1 to MoAshkal_BonBalahsarp4 in the
            // same order.
            get
            {
                return MoAshkal_BonBalahsarp1;
            }
            set
            {
                MoAshkal_BonBalahsarp1 = (byte)value;
            }
        }

        public int Mo_R_B_H2
        {
            get
            {
                return MoAshkal_BonBalahsarp2;
            }
            set
            {
                MoAshkal_BonBalahsarp2 = (byte)value;
            }
        }

        public int Mo_R_B_H3
        {
            get
            {
                return MoAshkal_BonBalahsarp3;
            }
            set
            {
                MoAshkal_BonBalahsarp3 = (byte)value;
            }
        }

        public int Mo_R_B_H4
        {
            get
            {
                return MoAshkal_BonBalahsarp4;
            }
            set
            {
                MoAshkal_BonBalahsarp4 = (byte)value;
            }
        }

        public int Mo_R_ESTH
        {
            get
            {
                // Mo_R_ESTH and Mo_R_Este have close names but different members,
                // MoAshkal_Estehghaghi and MoAshkal_Estelaji. Check which one a step means before
                // changing either.
                return MoAshkal_Estehghaghi;
            }
            set
            {
                MoAshkal_Estehghaghi = (byte)value;
            }
        }

        public int Mo_R_Este
        {
            get
            {
                return MoAshkal_Estelaji;
            }
            set
            {
                MoAshkal_Estelaji = (byte)value;
            }
        }

        public int Mo_R_Za
        {
            get
            {
                // Int-typed and narrowed in the setter. Mo_R_Za1To30 further down is byte-typed
                // and uses a different member, MoAshkal_Zayeman1To30.
                return MoAshkal_Zayeman;
            }
            set
            {
                MoAshkal_Zayeman = (byte)value;
            }
        }

        public int Mo_R_Tahs
        {
            get
            {
                return MoAshkal_Tahsildari;
            }
            set
            {
                MoAshkal_Tahsildari = (byte)value;
            }
        }

        public int Mo_R_Varz
        {
            get
            {
                return MoAshkal_Varzeshi;
            }
            set
            {
                MoAshkal_Varzeshi = (byte)value;
            }
        }


        public int Mo_R_EZD
        {
            get
            {
                return MoAshkal_EzdevajDokhtar;
            }
            set
            {
                MoAshkal_EzdevajDokhtar = (byte)value;
            }
        }


        public int Mo_R_Fout
        {
            get
            {
                return MoAshkal_FotYaRavanPezeshki;
            }
            set
            {
                MoAshkal_FotYaRavanPezeshki = (byte)value;
            }
        }

        public int Mo_R_Jan
        {
            get
            {
                return MoAshkal_JaanBaz;
            }
            set
            {
                MoAshkal_JaanBaz = (byte)value;
            }
        }

        public int Mo_R_Tash
        {
            get
            {
                return MoAshkal_Tashviqi;
            }
            set
            {
                MoAshkal_Tashviqi = (byte)value;
            }
        }

        public int Mo_R_HardWork
        {
            get
            {
                return MoAshkal_HardWork;
            }
            set
            {
                MoAshkal_HardWork = (byte)value;
            }
        }

        public int Mo_R_Rasmi
        {
            get
            {
                return MoAshkal_RasmiRashte;
            }
            set
            {
                MoAshkal_RasmiRashte = (byte)value;
            }
        }

        public int Mo_R_ByContract
        {
            get
            {
                // Last of the narrowed Mo_R wrappers. Example: a write of 511 reads back as 255.
                return MoAshkal_ContractPayandarKariParttime;
            }
            set
            {
                MoAshkal_ContractPayandarKariParttime = (byte)value;
            }
        }

        //MamMor1_Mo
        public int Mam_1
        {
            get
            {
                // Reads widen the narrowed byte, so a script that wrote 257 gets 1 back.
                return Mam_Mor1_Mo;
            }
            set
            {
                // Mam_1 to Mam_6 also narrow to byte, with the same wrap above 255.
                Mam_Mor1_Mo = (byte)value;
            }
        }

        //MamMor2_Mo
        public int Mam_2
        {
            get
            {
                return Mam_Mor2_Mo;
            }
            set
            {
                Mam_Mor2_Mo = (byte)value;
            }
        }

        //MamMor3_Mo
        public int Mam_3
        {
            get
            {
                return Mam_Mor3_Mo;
            }
            set
            {
                Mam_Mor3_Mo = (byte)value;
            }
        }

        //MamMor4_Mo
        public int Mam_4
        {
            get
            {
                return Mam_Mor4_Mo;
            }
            set
            {
                Mam_Mor4_Mo = (byte)value;
            }
        }

        //MamMor5_Mo
        public int Mam_5
        {
            get
            {
                return Mam_Mor5_Mo;
            }
            set
            {
                Mam_Mor5_Mo = (byte)value;
            }
        }

        //MamMor6_Mo
        public int Mam_6
        {
            get
            {
                return Mam_Mor6_Mo;
            }
            set
            {
                Mam_Mor6_Mo = (byte)value;
            }
        }

        //SpecCodeValue1
        public int Kasr_Shift
        {
            get
            {
                // This name and the comment above do not match the backing member; the storage is
                // _Kasr_Shift.
                return _Kasr_Shift;
            }
            set
            {
                // No narrowing here, so any int is stored in _Kasr_Shift.
                _Kasr_Shift = value;
            }
        }

        //SpecCodeValue2
        public int Timer1
        {
            get
            {
                // The numbering is shifted by one: Timer1 stores in _SpecCodeValue2, and so on up
                // to Timer9 in _SpecCodeValue10. Keep this pairing when adding or moving wrappers,
                // or scripts will read the wrong slot.
                return _SpecCodeValue2;
            }
            set
            {
                _SpecCodeValue2 = value;
            }
        }

        //SpecCodeValue3
        public int Timer2
        {
            get
            {
                // Example of the offset: a script that writes Timer2 = 15 changes _SpecCodeValue3,
                // and a later read of Timer2 returns 15. SpecCode3Value still reads GnrlSpecValue3
                // from the work-year record.
                return _SpecCodeValue3;
            }
            set
            {
                _SpecCodeValue3 = value;
            }
        }

        //SpecCodeValue4
        public int Timer3
        {
            get
            {
                return _SpecCodeValue4;
            }
            set
            {
                _SpecCodeValue4 = value;
            }
        }

        //SpecCodeValue5
        public int Timer4
        {
            get
            {
                return _SpecCodeValue5;
            }
            set
            {
                _SpecCodeValue5 = value;
            }
        }

        //SpecCodeValue6
        public int Timer5
        {
            get
            {
                return _SpecCodeValue6;
            }
            set
            {
                _SpecCodeValue6 = value;
            }
        }

        //SpecCodeValue7
        public int Timer6
        {
            get
            {
                return _SpecCodeValue7;
            }
            set
            {
                _SpecCodeValue7 = value;
            }
        }

        //SpecCodeValue8
        public int Timer7
        {
            get
            {
                return _SpecCodeValue8;
            }
            set
            {
                _SpecCodeValue8 = value;
            }
        }

        //SpecCodeValue9
        public int Timer8
        {
            get
            {
                return _SpecCodeValue9;
            }
            set
            {
                _SpecCodeValue9 = value;
            }
        }

        //SpecCodeValue10
        public int Timer9
        {
            get
            {
                return _SpecCodeValue10;
            }
            set
            {
                _SpecCodeValue10 = value;
            }
        }

        // _Bim
        public int Counter1
        {
            get
            {
                // Also shifted by one: Counter1 stores in _Timer2, and so on up to Counter9 in
                // _Timer10. _Timer1 is exposed only through TTimeHozor.
                return _Timer2;
            }
            set
            {
                _Timer2 = value;
            }
        }

        public int Counter2
        {
            // Example of the shift: Counter2 = 7 writes _Timer3, and Counter2 then reads 7.
            // TTimeHozor, over _Timer1, is left as it was.
            get
            {
                return _Timer3;
            }
            set
            {
                _Timer3 = value;
            }
        }

        public int Counter3
        {
            get
            {
                return _Timer4;
            }
            set
            {
                _Timer4 = value;
            }
        }

        public int Counter4
        {
            get
            {
                return _Timer5;
            }
            set
            {
                _Timer5 = value;
            }
        }

        public int Counter5
        {
            get
            {
                return _Timer6;
            }
            set
            {
                _Timer6 = value;
            }
        }

        public int Counter6
        {
            get
            {
                return _Timer7;
            }
            set
            {
                _Timer7 = value;
            }
        }

        public int Counter7
        {
            get
            {
                return _Timer8;
            }
            set
            {
                _Timer8 = value;
            }
        }

        public int Counter8
        {
            get
            {
                return _Timer9;
            }
            set
            {
                _Timer9 = value;
            }
        }

        public int Counter9
        {
            get
            {
                return _Timer10;
            }
            set
            {
                _Timer10 = value;
            }
        }

        // Ezafe_Jam
        public int TTimeHozor
        {
            get
            {
                // The only wrapper over _Timer1; see the Counter mapping above.
                return _Timer1;
            }
            set
            {
                _Timer1 = value;
            }
        }

        public int Tezafe_J
        {
            get
            {
                // Maps to _C_Hurry_Jobran. The name does not follow the member, so trace by member
                // when changing it.
                return _C_Hurry_Jobran;
            }
            set
            {
                _C_Hurry_Jobran = value;
            }
        }

        public int TMo_S_Jan
        {
            get
            {
                // Breaks the TMo_S pattern: it stores in _C_Jabz, not in a TMonth_S member.
                return _C_Jabz;
            }
            set
            {
                _C_Jabz = value;
            }
        }

        public bool Full_Night
        {
            // Same storage as FullNight; writing either one changes both.
            get
            {
                return _Full_Night;
            }
            set
            {
                _Full_Night = value;
            }
        }

        public int DelayFloatingTimeT
        {
            get
            {
                // DelayFloatingTimeT and HurryFloatingTimeT are plain int working values, and
                // nothing in this class ties them to FloatingTypeEnum.
                return _DelayFloatingTimeT;
            }
            set
            {
                _DelayFloatingTimeT = value;
            }
        }

        public int HurryFloatingTimeT
        {
            get
            {
                return _HurryFloatingTimeT;
            }
            set
            {
                _HurryFloatingTimeT = value;
            }
        }

        public byte FloatingCountT
        {
            get
            {
                // Byte-typed like Nof_Sh1, so callers narrow before assigning. Nothing in this
                // class compares it with the read-only MaxFloatingCount.
                return _FloatingCountT;
            }
            set
            {
                _FloatingCountT = value;
            }
        }

        public int TEzafe_S
        {
            get
            {
                // Stores in T_Et2GhirMazadShenavar_Pay, a member separate from T_Et2_Pay behind
                // TEzafe_T.
                return T_Et2GhirMazadShenavar_Pay;
            }
            set
            {
                T_Et2GhirMazadShenavar_Pay = value;
            }
        }

        public byte Mo_R_Za1To30
        {
            // Settable byte values with no range check here. The 1To30 in the name is not enforced
            // by this setter.
            get
            {
                return MoAshkal_Zayeman1To30;
            }
            set
            {
                MoAshkal_Zayeman1To30 = value;
            }
        }

        public byte Mo_R_Bim1To30
        {
            get
            {
                // Separate from Mo_R_BIM: this one is byte-typed, uses no narrowing cast, and
                // stores in MoAshkal_BimTadil1To30.
                return MoAshkal_BimTadil1To30;
            }
            set
            {
                MoAshkal_BimTadil1To30 = value;
            }
        }

        public KasrEsthTypeEnumeration Kasr_EsthTypeEnum
        {
            get
            {
                // Derived from a single flag: true yields Trim20, anything else yields Regular.
                // There is no setter, so change the flag in the base data to change this value.
                if (Year2Month_Kasr_Esth_1) return KasrEsthTypeEnumeration.Trim20;
                else return KasrEsthTypeEnumeration.Regular;
            }
        }

        /// <summary>
        /// Day Work in a month
        /// </summary>
        public int Inc_Work
        {
            // Example: Working_Days 22, Week_Days 4, Holidays 1, _Ex_5Shanbe 2 and _Ex_Friday 2
            // give 22 + 4 + 1 + 2 + 2 = 31.
            get
            {
                // Adds Week_Days on top of the sum used by ToT_Days, and reads Working_Days
                // instead of _Working_Days.
                return Working_Days + Week_Days + Holidays + _Ex_5Shanbe + _Ex_Friday;
            }
        }

        /// <summary>
        /// Total Minute in Kasr
        /// </summary>
        public int Hs_KasrEsth => _Hs_KasrEsth;

        /// <summary>
        /// Mah Shamsi Amalkard
        /// </summary>
        public int CMaxMonthOver => _Max_Month_Over;

        /// <summary>
        /// Vaziat Mazad = Shabkar, =Ruzkar, =Ghayreh
        /// </summary>
        public int Mazad_Flag => (int)_Mazad_Flag;

        /// <summary>
        /// Vaziat Mazad = Shabkar, =Ruzkar, =Ghayreh
        /// </summary>
        public EzTypeEmployeeEnumeration Mazad_FlagEnum => _Mazad_Flag;

        /// <summary>
        /// Dagighe Mazad
        /// </summary>
        public int C_Mazad_Time
        {
            get
            {
                // Sum of six overtime components in minutes. It is recomputed on every read, never
                // stored, and int addition wraps silently in the default unchecked context.
                // Example: 120 + 0 + 60 + 30 + 0 + 15 = 225.
                return Overtime_1 + Overtime_5_Shanbe + Overtime_Friday + Overtime_2 + Overtime_Javaz + Overtime_Taraz;
            }
        }

        /// <summary>
        /// Its six terms are separate from the Overtime terms of C_Mazad_Time, so the two totals
        /// are independent. Example: 60 + 30 + 0 + 0 + 10 + 5 = 105.
        /// </summary>
        public int C_Mazad_TimeR
        {
            get
            {
                // Recomputed on every read from six R components; nothing is cached.
                return R1_R5F + R2_R5F + R3_R5F + R5F_R5F + R_Javaz + R_Taraz;
            }
        }

        /// <summary>
        /// Same pattern with the Rz terms. Example: 40 + 0 + 20 + 0 + 5 + 15 = 80, and the order of
        /// the terms does not change the integer sum.
        /// </summary>
        public int C_Mazad_TimeRz
        {
            get
            {
                // Recomputed on every read from six Rz components; nothing is cached.
                return Rz1_R5F + Rz2_R5F + Rz3_R5F + RJ_R5F + Rt_R5F + Rz5F_R5F;
            }
        }

        /// <summary>
        /// No setter. Unlike the three C_Mazad sums above, it is a stored member and is not
        /// recomputed here.
        /// </summary>
        public int Mandeh => Year2Month_EndOfYear_Mandeh_Mazad;

        /// <summary>
        /// Scratch slots. TempN stores in the base member numbered N plus 20: Temp1 uses Temp21 and
        /// Temp20 uses Temp40. Keep this offset when adding or moving slots.
        /// </summary>
        public int Temp1
        {
            // Plain forwarding with no narrowing, so any int is kept.
            get { return Temp21; }
            set { Temp21 = value; }
        }
        public int Temp2
        {
            get { return Temp22; }
            set { Temp22 = value; }
        }
        public int Temp3
        {
            get { return Temp23; }
            set { Temp23 = value; }
        }
        public int Temp4
        {
            get { return Temp24; }
            set { Temp24 = value; }
        }
        public int Temp5
        {
            get { return Temp25; }
            set { Temp25 = value; }
        }
        public int Temp6
        {
            get { return Temp26; }
            set { Temp26 = value; }
        }
        public int Temp7
        {
            get { return Temp27; }
            set { Temp27 = value; }
        }
        public int Temp8
        {
            get { return Temp28; }
            set { Temp28 = value; }
        }
        public int Temp9
        {
            get { return Temp29; }
            set { Temp29 = value; }
        }
        public int Temp10
        {
            // Example of the offset: Temp10 = 5 writes Temp30, and reading Temp10 then returns 5.
            get { return Temp30; }
            set { Temp30 = value; }
        }
        public int Temp11
        {
            get { return Temp31; }
            set { Temp31 = value; }
        }
        public int Temp12
        {
            get { return Temp32; }
            set { Temp32 = value; }
        }
        public int Temp13
        {
            get { return Temp33; }
            set { Temp33 = value; }
        }
        public int Temp14
        {
            get { return Temp34; }
            set { Temp34 = value; }
        }
        public int Temp15
        {
            get { return Temp35; }
            set { Temp35 = value; }
        }
        public int Temp16
        {
            get { return Temp36; }
            set { Temp36 = value; }
        }
        public int Temp17
        {
            get { return Temp37; }
            set { Temp37 = value; }
        }
        public int Temp18
        {
            get { return Temp38; }
            set { Temp38 = value; }
        }
        public int Temp19
        {
            get { return Temp39; }
            set { Temp39 = value; }
        }
        public int Temp20
        {
            // Last slot; Temp40 is the highest numbered base member these wrappers reach.
            get { return Temp40; }
            set { Temp40 = value; }
        }
    }
}
