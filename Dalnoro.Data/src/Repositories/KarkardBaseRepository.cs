namespace Dalnoro.Data.Repositories
{
    using Dalnoro.Common;
    using Dalnoro.Data.Assets;
    using Dalnoro.SharedConcepts.FilterDefinition;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using Dapper;
    using System.Data;

    /// <summary>
    /// Base repository for karkard records.
    /// </summary>
    public abstract class KarkardBaseRepository
    {
        /// <summary>
        /// The connection factory.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;

        /// <summary>
        /// The sort mapping table.
        /// </summary>
        internal static readonly Dictionary<KarkardSortEnumeration, String> SortNames = new Dictionary<KarkardSortEnumeration, string>
        {
            { KarkardSortEnumeration.Id,       "[Id]" },
            { KarkardSortEnumeration.Year,     "[Year]" },
            { KarkardSortEnumeration.Month,    "[Month]" },
        };

        //#########################################################
        //#	Const String to access Database Column's Name.
        //#########################################################
        /// <summary>
        /// Id
        /// </summary>
        internal const String IdColumn = "Id";

		/// <summary>
		/// Emp_No
		/// </summary>
		internal const String EmpNoColumn = "Emp_No";

		/// <summary>
		/// Pers_No
		/// </summary>
		internal const String PersNoColumn = "Pers_No";

		/// <summary>
		/// Year
		/// </summary>
		internal const String YearColumn = "Year";

		/// <summary>
		/// Month
		/// </summary>
		internal const String MonthColumn = "Month";

		/// <summary>
		/// Haftegi
		/// </summary>
		internal const String HaftegiColumn = "Haftegi";

		/// <summary>
		/// Shift1
		/// </summary>
		internal const String Shift1Column = "Shift1";

		/// <summary>
		/// Shift2
		/// </summary>
		internal const String Shift2Column = "Shift2";

		/// <summary>
		/// Shift3
		/// </summary>
		internal const String Shift3Column = "Shift3";

		/// <summary>
		/// Peldavia_Prsnt
		/// </summary>
		internal const String PeldaviaPrsntColumn = "Peldavia_Prsnt";

		/// <summary>
		/// Nowbat
		/// </summary>
		internal const String NowbatColumn = "Nowbat";

		/// <summary>
		/// Abs_Days
		/// </summary>
		internal const String AbsDaysColumn = "Abs_Days";

		/// <summary>
		/// R_Mam1
		/// </summary>
		internal const String RMam1Column = "R_Mam1";

		/// <summary>
		/// R_Mam2
		/// </summary>
		internal const String RMam2Column = "R_Mam2";

		/// <summary>
		/// R_Mam3
		/// </summary>
		internal const String RMam3Column = "R_Mam3";

		/// <summary>
		/// R_Mam4
		/// </summary>
		internal const String RMam4Column = "R_Mam4";

		/// <summary>
		/// R_Mam5
		/// </summary>
		internal const String RMam5Column = "R_Mam5";

		/// <summary>
		/// R_Mam6
		/// </summary>
		internal const String RMam6Column = "R_Mam6";

		/// <summary>
		/// R_Bim
		/// </summary>
		internal const String RBimColumn = "R_Bim";

		/// <summary>
		/// R_Este
		/// </summary>
		internal const String REsteColumn = "R_Este";

		/// <summary>
		/// R_Esth
		/// </summary>
		internal const String REsthColumn = "R_Esth";

		/// <summary>
		/// R_Bh1
		/// </summary>
		internal const String RBh1Column = "R_Bh1";

		/// <summary>
		/// R_Bh2
		/// </summary>
		internal const String RBh2Column = "R_Bh2";

		/// <summary>
		/// R_Bh3
		/// </summary>
		internal const String RBh3Column = "R_Bh3";

		/// <summary>
		/// R_Bh4
		/// </summary>
		internal const String RBh4Column = "R_Bh4";

		/// <summary>
		/// R_Za
		/// </summary>
		internal const String RZaColumn = "R_Za";

		/// <summary>
		/// R_Tahs
		/// </summary>
		internal const String RTahsColumn = "R_Tahs";

		/// <summary>
		/// R_Tash
		/// </summary>
		internal const String RTashColumn = "R_Tash";

		/// <summary>
		/// R_Varz
		/// </summary>
		internal const String RVarzColumn = "R_Varz";

		/// <summary>
		/// R_Ezd
		/// </summary>
		internal const String REzdColumn = "R_Ezd";

		/// <summary>
		/// R_Fout
		/// </summary>
		internal const String RFoutColumn = "R_Fout";

		/// <summary>
		/// R_Jan
		/// </summary>
		internal const String RJanColumn = "R_Jan";

		/// <summary>
		/// R_Tavafoghi
		/// </summary>
		internal const String RTavafoghiColumn = "R_Tavafoghi";

		/// <summary>
		/// R_HardWork
		/// </summary>
		internal const String RHardWorkColumn = "R_HardWork";

		/// <summary>
		/// R_Rasmi
		/// </summary>
		internal const String RRasmiColumn = "R_Rasmi";

		/// <summary>
		/// R2T_Bim
		/// </summary>
		internal const String R2TBimColumn = "R2T_Bim";

		/// <summary>
		/// R2T_Este
		/// </summary>
		internal const String R2TEsteColumn = "R2T_Este";

		/// <summary>
		/// R2T_Esth
		/// </summary>
		internal const String R2TEsthColumn = "R2T_Esth";

		/// <summary>
		/// R2T_Bh1
		/// </summary>
		internal const String R2TBh1Column = "R2T_Bh1";

		/// <summary>
		/// R2T_Bh2
		/// </summary>
		internal const String R2TBh2Column = "R2T_Bh2";

		/// <summary>
		/// R2T_Bh3
		/// </summary>
		internal const String R2TBh3Column = "R2T_Bh3";

		/// <summary>
		/// R2T_Bh4
		/// </summary>
		internal const String R2TBh4Column = "R2T_Bh4";

		/// <summary>
		/// R2T_Za
		/// </summary>
		internal const String R2TZaColumn = "R2T_Za";

		/// <summary>
		/// R2T_Tahs
		/// </summary>
		internal const String R2TTahsColumn = "R2T_Tahs";

		/// <summary>
		/// R2T_Tash
		/// </summary>
		internal const String R2TTashColumn = "R2T_Tash";

		/// <summary>
		/// R2T_Varz
		/// </summary>
		internal const String R2TVarzColumn = "R2T_Varz";

		/// <summary>
		/// R2T_Ezd
		/// </summary>
		internal const String R2TEzdColumn = "R2T_Ezd";

		/// <summary>
		/// R2T_Fout
		/// </summary>
		internal const String R2TFoutColumn = "R2T_Fout";

		/// <summary>
		/// R2T_Jan
		/// </summary>
		internal const String R2TJanColumn = "R2T_Jan";

		/// <summary>
		/// R2T_Tavafoghi
		/// </summary>
		internal const String R2TTavafoghiColumn = "R2T_Tavafoghi";

		/// <summary>
		/// R2T_HardWork
		/// </summary>
		internal const String R2THardWorkColumn = "R2T_HardWork";

		/// <summary>
		/// R2T_Rasmi
		/// </summary>
		internal const String R2TRasmiColumn = "R2T_Rasmi";

		/// <summary>
		/// R_Bh_Off
		/// </summary>
		internal const String RBhOffColumn = "R_Bh_Off";

		/// <summary>
		/// Tat_Rasmi
		/// </summary>
		internal const String TatRasmiColumn = "Tat_Rasmi";

		/// <summary>
		/// Tatil
		/// </summary>
		internal const String TatilColumn = "Tatil";

		/// <summary>
		/// Tat_Khas
		/// </summary>
		internal const String TatKhasColumn = "Tat_Khas";

		/// <summary>
		/// Tat_Shift
		/// </summary>
		internal const String TatShiftColumn = "Tat_Shift";

		/// <summary>
		/// S_Ma1
		/// </summary>
		internal const String SMa1Column = "S_Ma1";

		/// <summary>
		/// S_Ma2
		/// </summary>
		internal const String SMa2Column = "S_Ma2";

		/// <summary>
		/// S_Ma3
		/// </summary>
		internal const String SMa3Column = "S_Ma3";

		/// <summary>
		/// S_Ma4
		/// </summary>
		internal const String SMa4Column = "S_Ma4";

		/// <summary>
		/// S_Ma5
		/// </summary>
		internal const String SMa5Column = "S_Ma5";

		/// <summary>
		/// S_Ma6
		/// </summary>
		internal const String SMa6Column = "S_Ma6";

		/// <summary>
		/// S_Abs
		/// </summary>
		internal const String SAbsColumn = "S_Abs";

		/// <summary>
		/// S_Sha
		/// </summary>
		internal const String SShaColumn = "S_Sha";

		/// <summary>
		/// S_Jan
		/// </summary>
		internal const String SJanColumn = "S_Jan";

		/// <summary>
		/// S_Tahs
		/// </summary>
		internal const String STahsColumn = "S_Tahs";

		/// <summary>
		/// S_Este
		/// </summary>
		internal const String SEsteColumn = "S_Este";

		/// <summary>
		/// S_Bh1
		/// </summary>
		internal const String SBh1Column = "S_Bh1";

		/// <summary>
		/// S_Bh2
		/// </summary>
		internal const String SBh2Column = "S_Bh2";

		/// <summary>
		/// S_Bh3
		/// </summary>
		internal const String SBh3Column = "S_Bh3";

		/// <summary>
		/// S_Var
		/// </summary>
		internal const String SVarColumn = "S_Var";

		/// <summary>
		/// S_Ba1
		/// </summary>
		internal const String SBa1Column = "S_Ba1";

		/// <summary>
		/// S_Ba2
		/// </summary>
		internal const String SBa2Column = "S_Ba2";

		/// <summary>
		/// Takhir_S
		/// </summary>
		internal const String TakhirSColumn = "Takhir_S";

		/// <summary>
		/// Adi
		/// </summary>
		internal const String AdiColumn = "Adi";

		/// <summary>
		/// TNakhales
		/// </summary>
		internal const String TNakhalesColumn = "TNakhales";

		/// <summary>
		/// Total_W
		/// </summary>
		internal const String TotalWColumn = "Total_W";

		/// <summary>
		/// Shabkari
		/// </summary>
		internal const String ShabkariColumn = "Shabkari";

		/// <summary>
		/// Ezafe1
		/// </summary>
		internal const String Ezafe1Column = "Ezafe1";

		/// <summary>
		/// Ez_Mazad
		/// </summary>
		internal const String EzMazadColumn = "Ez_Mazad";

		/// <summary>
		/// Ezafe2
		/// </summary>
		internal const String Ezafe2Column = "Ezafe2";

		/// <summary>
		/// EzafeM
		/// </summary>
		internal const String EzafeMColumn = "EzafeM";

		/// <summary>
		/// Ezafe_T
		/// </summary>
		internal const String EzafeTColumn = "Ezafe_T";

		/// <summary>
		/// Ezafe_S
		/// </summary>
		internal const String EzafeSColumn = "Ezafe_S";

		/// <summary>
		/// Ez_Pay
		/// </summary>
		internal const String EzPayColumn = "Ez_Pay";

		/// <summary>
		/// Holiday_W
		/// </summary>
		internal const String HolidayWColumn = "Holiday_W";

		/// <summary>
		/// Delay_Time
		/// </summary>
		internal const String DelayTimeColumn = "Delay_Time";

		/// <summary>
		/// Hurry_Time
		/// </summary>
		internal const String HurryTimeColumn = "Hurry_Time";

		/// <summary>
		/// Lunch
		/// </summary>
		internal const String LunchColumn = "Lunch";

		/// <summary>
		/// Diner
		/// </summary>
		internal const String DinerColumn = "Diner";

		/// <summary>
		/// Service
		/// </summary>
		internal const String ServiceColumn = "Service";

		/// <summary>
		/// Full_N
		/// </summary>
		internal const String FullNColumn = "Full_N";

		/// <summary>
		/// Abs_2_Mor
		/// </summary>
		internal const String Abs2MorColumn = "Abs_2_Mor";

		/// <summary>
		/// K_Inc_Work
		/// </summary>
		internal const String KIncWorkColumn = "K_Inc_Work";

		/// <summary>
		/// K_Jobran
		/// </summary>
		internal const String KJobranColumn = "K_Jobran";

		/// <summary>
		/// Counter1
		/// </summary>
		internal const String Counter1Column = "Counter1";

		/// <summary>
		/// Counter2
		/// </summary>
		internal const String Counter2Column = "Counter2";

		/// <summary>
		/// Counter3
		/// </summary>
		internal const String Counter3Column = "Counter3";

		/// <summary>
		/// Counter4
		/// </summary>
		internal const String Counter4Column = "Counter4";

		/// <summary>
		/// Counter5
		/// </summary>
		internal const String Counter5Column = "Counter5";

		/// <summary>
		/// Counter6
		/// </summary>
		internal const String Counter6Column = "Counter6";

		/// <summary>
		/// Counter7
		/// </summary>
		internal const String Counter7Column = "Counter7";

		/// <summary>
		/// Counter8
		/// </summary>
		internal const String Counter8Column = "Counter8";

		/// <summary>
		/// Counter9
		/// </summary>
		internal const String Counter9Column = "Counter9";

		/// <summary>
		/// Timer1
		/// </summary>
		internal const String Timer1Column = "Timer1";

		/// <summary>
		/// Timer2
		/// </summary>
		internal const String Timer2Column = "Timer2";

		/// <summary>
		/// Timer3
		/// </summary>
		internal const String Timer3Column = "Timer3";

		/// <summary>
		/// Timer4
		/// </summary>
		internal const String Timer4Column = "Timer4";

		/// <summary>
		/// Timer5
		/// </summary>
		internal const String Timer5Column = "Timer5";

		/// <summary>
		/// Timer6
		/// </summary>
		internal const String Timer6Column = "Timer6";

		/// <summary>
		/// Timer7
		/// </summary>
		internal const String Timer7Column = "Timer7";

		/// <summary>
		/// Timer8
		/// </summary>
		internal const String Timer8Column = "Timer8";

		/// <summary>
		/// Timer9
		/// </summary>
		internal const String Timer9Column = "Timer9";

		/// <summary>
		/// R_Not_Emp
		/// </summary>
		internal const String RNotEmpColumn = "R_Not_Emp";

		/// <summary>
		/// R_Mandeh
		/// </summary>
		internal const String RMandehColumn = "R_Mandeh";

		/// <summary>
		/// Sec_No
		/// </summary>
		internal const String SecNoColumn = "Sec_No";

		/// <summary>
		/// Grp_No
		/// </summary>
		internal const String GrpNoColumn = "Grp_No";

		/// <summary>
		/// Breakfast
		/// </summary>
		internal const String BreakfastColumn = "Breakfast";

		/// <summary>
		/// Prev_Ez
		/// </summary>
		internal const String PrevEzColumn = "Prev_Ez";

		/// <summary>
		/// Prev_Ez2
		/// </summary>
		internal const String PrevEz2Column = "Prev_Ez2";

		/// <summary>
		/// After_Ez
		/// </summary>
		internal const String AfterEzColumn = "After_Ez";

		/// <summary>
		/// After_Ez2
		/// </summary>
		internal const String AfterEz2Column = "After_Ez2";

		/// <summary>
		/// Ezafe_J
		/// </summary>
		internal const String EzafeJColumn = "Ezafe_J";

		/// <summary>
		/// InsertToPayRoll
		/// </summary>
		internal const String InsertToPayRollColumn = "InsertToPayRoll";

		/// <summary>
		/// Abs2Null
		/// </summary>
		internal const String Abs2NullColumn = "Abs2Null";

		/// <summary>
		/// Mor2Null
		/// </summary>
		internal const String Mor2NullColumn = "Mor2Null";

		/// <summary>
		/// Ezafeh2Null
		/// </summary>
		internal const String Ezafeh2NullColumn = "Ezafeh2Null";

		/// <summary>
		/// ShiftHozoor
		/// </summary>
		internal const String ShiftHozoorColumn = "ShiftHozoor";

		/// <summary>
		/// EzHozoor
		/// </summary>
		internal const String EzHozoorColumn = "EzHozoor";

		/// <summary>
		/// DelayFloatingTime
		/// </summary>
		internal const String DelayFloatingTimeColumn = "DelayFloatingTime";

		/// <summary>
		/// HurryFloatingTime
		/// </summary>
		internal const String HurryFloatingTimeColumn = "HurryFloatingTime";

		/// <summary>
		/// NofRamezan
		/// </summary>
		internal const String NofRamezanColumn = "NofRamezan";

		/// <summary>
		/// NightHozoor
		/// </summary>
		internal const String NightHozoorColumn = "NightHozoor";

		/// <summary>
		/// DayHozoor
		/// </summary>
		internal const String DayHozoorColumn = "DayHozoor";

		/// <summary>
		/// NightMMS
		/// </summary>
		internal const String NightMMSColumn = "NightMMS";

		/// <summary>
		/// DayMMS
		/// </summary>
		internal const String DayMMSColumn = "DayMMS";

		/// <summary>
		/// TatilHozoor
		/// </summary>
		internal const String TatilHozoorColumn = "TatilHozoor";

		/// <summary>
		/// MorDayHozoor
		/// </summary>
		internal const String MorDayHozoorColumn = "MorDayHozoor";

		/// <summary>
		/// MamDayHozoor
		/// </summary>
		internal const String MamDayHozoorColumn = "MamDayHozoor";

		/// <summary>
		/// ShiftMMS
		/// </summary>
		internal const String ShiftMMSColumn = "ShiftMMS";

		/// <summary>
		/// EzMMS
		/// </summary>
		internal const String EzMMSColumn = "EzMMS";

		/// <summary>
		/// D1
		/// </summary>
		internal const String D1Column = "D1";

		/// <summary>
		/// D2
		/// </summary>
		internal const String D2Column = "D2";

		/// <summary>
		/// D3
		/// </summary>
		internal const String D3Column = "D3";

		/// <summary>
		/// D4
		/// </summary>
		internal const String D4Column = "D4";

		/// <summary>
		/// D5
		/// </summary>
		internal const String D5Column = "D5";

		/// <summary>
		/// D6
		/// </summary>
		internal const String D6Column = "D6";

		/// <summary>
		/// D7
		/// </summary>
		internal const String D7Column = "D7";

		/// <summary>
		/// D8
		/// </summary>
		internal const String D8Column = "D8";

		/// <summary>
		/// D9
		/// </summary>
		internal const String D9Column = "D9";

		/// <summary>
		/// D10
		/// </summary>
		internal const String D10Column = "D10";

		/// <summary>
		/// D11
		/// </summary>
		internal const String D11Column = "D11";

		/// <summary>
		/// D12
		/// </summary>
		internal const String D12Column = "D12";

		/// <summary>
		/// D13
		/// </summary>
		internal const String D13Column = "D13";

		/// <summary>
		/// D14
		/// </summary>
		internal const String D14Column = "D14";

		/// <summary>
		/// D15
		/// </summary>
		internal const String D15Column = "D15";

		/// <summary>
		/// D16
		/// </summary>
		internal const String D16Column = "D16";

		/// <summary>
		/// D17
		/// </summary>
		internal const String D17Column = "D17";

		/// <summary>
		/// D18
		/// </summary>
		internal const String D18Column = "D18";

		/// <summary>
		/// D19
		/// </summary>
		internal const String D19Column = "D19";

		/// <summary>
		/// D20
		/// </summary>
		internal const String D20Column = "D20";

		/// <summary>
		/// D21
		/// </summary>
		internal const String D21Column = "D21";

		/// <summary>
		/// D22
		/// </summary>
		internal const String D22Column = "D22";

		/// <summary>
		/// D23
		/// </summary>
		internal const String D23Column = "D23";

		/// <summary>
		/// D24
		/// </summary>
		internal const String D24Column = "D24";

		/// <summary>
		/// D25
		/// </summary>
		internal const String D25Column = "D25";

		/// <summary>
		/// D26
		/// </summary>
		internal const String D26Column = "D26";

		/// <summary>
		/// D27
		/// </summary>
		internal const String D27Column = "D27";

		/// <summary>
		/// D28
		/// </summary>
		internal const String D28Column = "D28";

		/// <summary>
		/// D29
		/// </summary>
		internal const String D29Column = "D29";

		/// <summary>
		/// D30
		/// </summary>
		internal const String D30Column = "D30";

		/// <summary>
		/// D31
		/// </summary>
		internal const String D31Column = "D31";

		/// <summary>
		/// Exit_Time
		/// </summary>
		internal const String ExitTimeColumn = "Exit_Time";

		/// <summary>
		/// R2T_Abs
		/// </summary>
		internal const String R2TAbsColumn = "R2T_Abs";

		/// <summary>
		/// R2T_Nakhales
		/// </summary>
		internal const String R2TNakhalesColumn = "R2T_Nakhales";

		/// <summary>
		/// Mandeh
		/// </summary>
		internal const String MandehColumn = "Mandeh";

		/// <summary>
		/// R_Adi
		/// </summary>
		internal const String RAdiColumn = "R_Adi";

		/// <summary>
		/// R_Holiday_W
		/// </summary>
		internal const String RHolidayWColumn = "R_Holiday_W";

		/// <summary>
		/// R_Shabkari
		/// </summary>
		internal const String RShabkariColumn = "R_Shabkari";

		/// <summary>
		/// R_Nowbat
		/// </summary>
		internal const String RNowbatColumn = "R_Nowbat";

		/// <summary>
		/// EzafeN
		/// </summary>
		internal const String EzafeNColumn = "EzafeN";

		/// <summary>
		/// Sum_Ezafe
		/// </summary>
		internal const String SumEzafeColumn = "Sum_Ezafe";

		/// <summary>
		/// R_Bim1To30
		/// </summary>
		internal const String RBim1To30Column = "R_Bim1To30";

		/// <summary>
		/// R_Za1To30
		/// </summary>
		internal const String RZa1To30Column = "R_Za1To30";

		/// <summary>
		/// MovajahDelay
		/// </summary>
		internal const String MovajahDelayColumn = "MovajahDelay";

		/// <summary>
		/// Ez2Terms
		/// </summary>
		internal const String Ez2TermsColumn = "Ez2Terms";

		/// <summary>
		/// Khales
		/// </summary>
		internal const String KhalesColumn = "Khales";

		//#########################################################
		//#	Const String for the select items of each column.
		//#########################################################
		/// <summary>
		/// [Id] AS Id
		/// </summary>
		internal const String IdSelectItem = "[Id] AS Id";

		/// <summary>
		/// [Emp_No] AS Emp_No
		/// </summary>
		internal const String EmpNoSelectItem = "[Emp_No] AS Emp_No";

		/// <summary>
		/// [Pers_No] AS Pers_No
		/// </summary>
		internal const String PersNoSelectItem = "[Pers_No] AS Pers_No";

		/// <summary>
		/// [Year] AS Year
		/// </summary>
		internal const String YearSelectItem = "[Year] AS Year";

		/// <summary>
		/// [Month] AS Month
		/// </summary>
		internal const String MonthSelectItem = "[Month] AS Month";

		/// <summary>
		/// [Haftegi] AS Haftegi
		/// </summary>
		internal const String HaftegiSelectItem = "[Haftegi] AS Haftegi";

		/// <summary>
		/// [Shift1] AS Shift1
		/// </summary>
		internal const String Shift1SelectItem = "[Shift1] AS Shift1";

		/// <summary>
		/// [Shift2] AS Shift2
		/// </summary>
		internal const String Shift2SelectItem = "[Shift2] AS Shift2";

		/// <summary>
		/// [Shift3] AS Shift3
		/// </summary>
		internal const String Shift3SelectItem = "[Shift3] AS Shift3";

		/// <summary>
		/// [Peldavia_Prsnt] AS Peldavia_Prsnt
		/// </summary>
		internal const String PeldaviaPrsntSelectItem = "[Peldavia_Prsnt] AS Peldavia_Prsnt";

		/// <summary>
		/// [Nowbat] AS Nowbat
		/// </summary>
		internal const String NowbatSelectItem = "[Nowbat] AS Nowbat";

		/// <summary>
		/// [Abs_Days] AS Abs_Days
		/// </summary>
		internal const String AbsDaysSelectItem = "[Abs_Days] AS Abs_Days";

		/// <summary>
		/// [R_Mam1] AS R_Mam1
		/// </summary>
		internal const String RMam1SelectItem = "[R_Mam1] AS R_Mam1";

		/// <summary>
		/// [R_Mam2] AS R_Mam2
		/// </summary>
		internal const String RMam2SelectItem = "[R_Mam2] AS R_Mam2";

		/// <summary>
		/// [R_Mam3] AS R_Mam3
		/// </summary>
		internal const String RMam3SelectItem = "[R_Mam3] AS R_Mam3";

		/// <summary>
		/// [R_Mam4] AS R_Mam4
		/// </summary>
		internal const String RMam4SelectItem = "[R_Mam4] AS R_Mam4";

		/// <summary>
		/// [R_Mam5] AS R_Mam5
		/// </summary>
		internal const String RMam5SelectItem = "[R_Mam5] AS R_Mam5";

		/// <summary>
		/// [R_Mam6] AS R_Mam6
		/// </summary>
		internal const String RMam6SelectItem = "[R_Mam6] AS R_Mam6";

		/// <summary>
		/// [R_Bim] AS R_Bim
		/// </summary>
		internal const String RBimSelectItem = "[R_Bim] AS R_Bim";

		/// <summary>
		/// [R_Este] AS R_Este
		/// </summary>
		internal const String REsteSelectItem = "[R_Este] AS R_Este";

		/// <summary>
		/// [R_Esth] AS R_Esth
		/// </summary>
		internal const String REsthSelectItem = "[R_Esth] AS R_Esth";

		/// <summary>
		/// [R_Bh1] AS R_Bh1
		/// </summary>
		internal const String RBh1SelectItem = "[R_Bh1] AS R_Bh1";

		/// <summary>
		/// [R_Bh2] AS R_Bh2
		/// </summary>
		internal const String RBh2SelectItem = "[R_Bh2] AS R_Bh2";

		/// <summary>
		/// [R_Bh3] AS R_Bh3
		/// </summary>
		internal const String RBh3SelectItem = "[R_Bh3] AS R_Bh3";

		/// <summary>
		/// [R_Bh4] AS R_Bh4
		/// </summary>
		internal const String RBh4SelectItem = "[R_Bh4] AS R_Bh4";

		/// <summary>
		/// [R_Za] AS R_Za
		/// </summary>
		internal const String RZaSelectItem = "[R_Za] AS R_Za";

		/// <summary>
		/// [R_Tahs] AS R_Tahs
		/// </summary>
		internal const String RTahsSelectItem = "[R_Tahs] AS R_Tahs";

		/// <summary>
		/// [R_Tash] AS R_Tash
		/// </summary>
		internal const String RTashSelectItem = "[R_Tash] AS R_Tash";

		/// <summary>
		/// [R_Varz] AS R_Varz
		/// </summary>
		internal const String RVarzSelectItem = "[R_Varz] AS R_Varz";

		/// <summary>
		/// [R_Ezd] AS R_Ezd
		/// </summary>
		internal const String REzdSelectItem = "[R_Ezd] AS R_Ezd";

		/// <summary>
		/// [R_Fout] AS R_Fout
		/// </summary>
		internal const String RFoutSelectItem = "[R_Fout] AS R_Fout";

		/// <summary>
		/// [R_Jan] AS R_Jan
		/// </summary>
		internal const String RJanSelectItem = "[R_Jan] AS R_Jan";

		/// <summary>
		/// [R_Tavafoghi] AS R_Tavafoghi
		/// </summary>
		internal const String RTavafoghiSelectItem = "[R_Tavafoghi] AS R_Tavafoghi";

		/// <summary>
		/// [R_HardWork] AS R_HardWork
		/// </summary>
		internal const String RHardWorkSelectItem = "[R_HardWork] AS R_HardWork";

		/// <summary>
		/// [R_Rasmi] AS R_Rasmi
		/// </summary>
		internal const String RRasmiSelectItem = "[R_Rasmi] AS R_Rasmi";

		/// <summary>
		/// [R2T_Bim] AS R2T_Bim
		/// </summary>
		internal const String R2TBimSelectItem = "[R2T_Bim] AS R2T_Bim";

		/// <summary>
		/// [R2T_Este] AS R2T_Este
		/// </summary>
		internal const String R2TEsteSelectItem = "[R2T_Este] AS R2T_Este";

		/// <summary>
		/// [R2T_Esth] AS R2T_Esth
		/// </summary>
		internal const String R2TEsthSelectItem = "[R2T_Esth] AS R2T_Esth";

		/// <summary>
		/// [R2T_Bh1] AS R2T_Bh1
		/// </summary>
		internal const String R2TBh1SelectItem = "[R2T_Bh1] AS R2T_Bh1";

		/// <summary>
		/// [R2T_Bh2] AS R2T_Bh2
		/// </summary>
		internal const String R2TBh2SelectItem = "[R2T_Bh2] AS R2T_Bh2";

		/// <summary>
		/// [R2T_Bh3] AS R2T_Bh3
		/// </summary>
		internal const String R2TBh3SelectItem = "[R2T_Bh3] AS R2T_Bh3";

		/// <summary>
		/// [R2T_Bh4] AS R2T_Bh4
		/// </summary>
		internal const String R2TBh4SelectItem = "[R2T_Bh4] AS R2T_Bh4";

		/// <summary>
		/// [R2T_Za] AS R2T_Za
		/// </summary>
		internal const String R2TZaSelectItem = "[R2T_Za] AS R2T_Za";

		/// <summary>
		/// [R2T_Tahs] AS R2T_Tahs
		/// </summary>
		internal const String R2TTahsSelectItem = "[R2T_Tahs] AS R2T_Tahs";

		/// <summary>
		/// [R2T_Tash] AS R2T_Tash
		/// </summary>
		internal const String R2TTashSelectItem = "[R2T_Tash] AS R2T_Tash";

		/// <summary>
		/// [R2T_Varz] AS R2T_Varz
		/// </summary>
		internal const String R2TVarzSelectItem = "[R2T_Varz] AS R2T_Varz";

		/// <summary>
		/// [R2T_Ezd] AS R2T_Ezd
		/// </summary>
		internal const String R2TEzdSelectItem = "[R2T_Ezd] AS R2T_Ezd";

		/// <summary>
		/// [R2T_Fout] AS R2T_Fout
		/// </summary>
		internal const String R2TFoutSelectItem = "[R2T_Fout] AS R2T_Fout";

		/// <summary>
		/// [R2T_Jan] AS R2T_Jan
		/// </summary>
		internal const String R2TJanSelectItem = "[R2T_Jan] AS R2T_Jan";

		/// <summary>
		/// [R2T_Tavafoghi] AS R2T_Tavafoghi
		/// </summary>
		internal const String R2TTavafoghiSelectItem = "[R2T_Tavafoghi] AS R2T_Tavafoghi";

		/// <summary>
		/// [R2T_HardWork] AS R2T_HardWork
		/// </summary>
		internal const String R2THardWorkSelectItem = "[R2T_HardWork] AS R2T_HardWork";

		/// <summary>
		/// [R2T_Rasmi] AS R2T_Rasmi
		/// </summary>
		internal const String R2TRasmiSelectItem = "[R2T_Rasmi] AS R2T_Rasmi";

		/// <summary>
		/// [R_Bh_Off] AS R_Bh_Off
		/// </summary>
		internal const String RBhOffSelectItem = "[R_Bh_Off] AS R_Bh_Off";

		/// <summary>
		/// [Tat_Rasmi] AS Tat_Rasmi
		/// </summary>
		internal const String TatRasmiSelectItem = "[Tat_Rasmi] AS Tat_Rasmi";

		/// <summary>
		/// [Tatil] AS Tatil
		/// </summary>
		internal const String TatilSelectItem = "[Tatil] AS Tatil";

		/// <summary>
		/// [Tat_Khas] AS Tat_Khas
		/// </summary>
		internal const String TatKhasSelectItem = "[Tat_Khas] AS Tat_Khas";

		/// <summary>
		/// [Tat_Shift] AS Tat_Shift
		/// </summary>
		internal const String TatShiftSelectItem = "[Tat_Shift] AS Tat_Shift";

		/// <summary>
		/// [S_Ma1] AS S_Ma1
		/// </summary>
		internal const String SMa1SelectItem = "[S_Ma1] AS S_Ma1";

		/// <summary>
		/// [S_Ma2] AS S_Ma2
		/// </summary>
		internal const String SMa2SelectItem = "[S_Ma2] AS S_Ma2";

		/// <summary>
		/// [S_Ma3] AS S_Ma3
		/// </summary>
		internal const String SMa3SelectItem = "[S_Ma3] AS S_Ma3";

		/// <summary>
		/// [S_Ma4] AS S_Ma4
		/// </summary>
		internal const String SMa4SelectItem = "[S_Ma4] AS S_Ma4";

		/// <summary>
		/// [S_Ma5] AS S_Ma5
		/// </summary>
		internal const String SMa5SelectItem = "[S_Ma5] AS S_Ma5";

		/// <summary>
		/// [S_Ma6] AS S_Ma6
		/// </summary>
		internal const String SMa6SelectItem = "[S_Ma6] AS S_Ma6";

		/// <summary>
		/// [S_Abs] AS S_Abs
		/// </summary>
		internal const String SAbsSelectItem = "[S_Abs] AS S_Abs";

		/// <summary>
		/// [S_Sha] AS S_Sha
		/// </summary>
		internal const String SShaSelectItem = "[S_Sha] AS S_Sha";

		/// <summary>
		/// [S_Jan] AS S_Jan
		/// </summary>
		internal const String SJanSelectItem = "[S_Jan] AS S_Jan";

		/// <summary>
		/// [S_Tahs] AS S_Tahs
		/// </summary>
		internal const String STahsSelectItem = "[S_Tahs] AS S_Tahs";

		/// <summary>
		/// [S_Este] AS S_Este
		/// </summary>
		internal const String SEsteSelectItem = "[S_Este] AS S_Este";

		/// <summary>
		/// [S_Bh1] AS S_Bh1
		/// </summary>
		internal const String SBh1SelectItem = "[S_Bh1] AS S_Bh1";

		/// <summary>
		/// [S_Bh2] AS S_Bh2
		/// </summary>
		internal const String SBh2SelectItem = "[S_Bh2] AS S_Bh2";

		/// <summary>
		/// [S_Bh3] AS S_Bh3
		/// </summary>
		internal const String SBh3SelectItem = "[S_Bh3] AS S_Bh3";

		/// <summary>
		/// [S_Var] AS S_Var
		/// </summary>
		internal const String SVarSelectItem = "[S_Var] AS S_Var";

		/// <summary>
		/// [S_Ba1] AS S_Ba1
		/// </summary>
		internal const String SBa1SelectItem = "[S_Ba1] AS S_Ba1";

		/// <summary>
		/// [S_Ba2] AS S_Ba2
		/// </summary>
		internal const String SBa2SelectItem = "[S_Ba2] AS S_Ba2";

		/// <summary>
		/// [Takhir_S] AS Takhir_S
		/// </summary>
		internal const String TakhirSSelectItem = "[Takhir_S] AS Takhir_S";

		/// <summary>
		/// [Adi] AS Adi
		/// </summary>
		internal const String AdiSelectItem = "[Adi] AS Adi";

		/// <summary>
		/// [TNakhales] AS TNakhales
		/// </summary>
		internal const String TNakhalesSelectItem = "[TNakhales] AS TNakhales";

		/// <summary>
		/// [Total_W] AS Total_W
		/// </summary>
		internal const String TotalWSelectItem = "[Total_W] AS Total_W";

		/// <summary>
		/// [Shabkari] AS Shabkari
		/// </summary>
		internal const String ShabkariSelectItem = "[Shabkari] AS Shabkari";

		/// <summary>
		/// [Ezafe1] AS Ezafe1
		/// </summary>
		internal const String Ezafe1SelectItem = "[Ezafe1] AS Ezafe1";

		/// <summary>
		/// [Ez_Mazad] AS Ez_Mazad
		/// </summary>
		internal const String EzMazadSelectItem = "[Ez_Mazad] AS Ez_Mazad";

		/// <summary>
		/// [Ezafe2] AS Ezafe2
		/// </summary>
		internal const String Ezafe2SelectItem = "[Ezafe2] AS Ezafe2";

		/// <summary>
		/// [EzafeM] AS EzafeM
		/// </summary>
		internal const String EzafeMSelectItem = "[EzafeM] AS EzafeM";

		/// <summary>
		/// [Ezafe_T] AS Ezafe_T
		/// </summary>
		internal const String EzafeTSelectItem = "[Ezafe_T] AS Ezafe_T";

		/// <summary>
		/// [Ezafe_S] AS Ezafe_S
		/// </summary>
		internal const String EzafeSSelectItem = "[Ezafe_S] AS Ezafe_S";

		/// <summary>
		/// [Ez_Pay] AS Ez_Pay
		/// </summary>
		internal const String EzPaySelectItem = "[Ez_Pay] AS Ez_Pay";

		/// <summary>
		/// [Holiday_W] AS Holiday_W
		/// </summary>
		internal const String HolidayWSelectItem = "[Holiday_W] AS Holiday_W";

		/// <summary>
		/// [Delay_Time] AS Delay_Time
		/// </summary>
		internal const String DelayTimeSelectItem = "[Delay_Time] AS Delay_Time";

		/// <summary>
		/// [Hurry_Time] AS Hurry_Time
		/// </summary>
		internal const String HurryTimeSelectItem = "[Hurry_Time] AS Hurry_Time";

		/// <summary>
		/// [Lunch] AS Lunch
		/// </summary>
		internal const String LunchSelectItem = "[Lunch] AS Lunch";

		/// <summary>
		/// [Diner] AS Diner
		/// </summary>
		internal const String DinerSelectItem = "[Diner] AS Diner";

		/// <summary>
		/// [Service] AS Service
		/// </summary>
		internal const String ServiceSelectItem = "[Service] AS Service";

		/// <summary>
		/// [Full_N] AS Full_N
		/// </summary>
		internal const String FullNSelectItem = "[Full_N] AS Full_N";

		/// <summary>
		/// [Abs_2_Mor] AS Abs_2_Mor
		/// </summary>
		internal const String Abs2MorSelectItem = "[Abs_2_Mor] AS Abs_2_Mor";

		/// <summary>
		/// [K_Inc_Work] AS K_Inc_Work
		/// </summary>
		internal const String KIncWorkSelectItem = "[K_Inc_Work] AS K_Inc_Work";

		/// <summary>
		/// [K_Jobran] AS K_Jobran
		/// </summary>
		internal const String KJobranSelectItem = "[K_Jobran] AS K_Jobran";

		/// <summary>
		/// [Counter1] AS Counter1
		/// </summary>
		internal const String Counter1SelectItem = "[Counter1] AS Counter1";

		/// <summary>
		/// [Counter2] AS Counter2
		/// </summary>
		internal const String Counter2SelectItem = "[Counter2] AS Counter2";

		/// <summary>
		/// [Counter3] AS Counter3
		/// </summary>
		internal const String Counter3SelectItem = "[Counter3] AS Counter3";

		/// <summary>
		/// [Counter4] AS Counter4
		/// </summary>
		internal const String Counter4SelectItem = "[Counter4] AS Counter4";

		/// <summary>
		/// [Counter5] AS Counter5
		/// </summary>
		internal const String Counter5SelectItem = "[Counter5] AS Counter5";

		/// <summary>
		/// [Counter6] AS Counter6
		/// </summary>
		internal const String Counter6SelectItem = "[Counter6] AS Counter6";

		/// <summary>
		/// [Counter7] AS Counter7
		/// </summary>
		internal const String Counter7SelectItem = "[Counter7] AS Counter7";

		/// <summary>
		/// [Counter8] AS Counter8
		/// </summary>
		internal const String Counter8SelectItem = "[Counter8] AS Counter8";

		/// <summary>
		/// [Counter9] AS Counter9
		/// </summary>
		internal const String Counter9SelectItem = "[Counter9] AS Counter9";

		/// <summary>
		/// [Timer1] AS Timer1
		/// </summary>
		internal const String Timer1SelectItem = "[Timer1] AS Timer1";

		/// <summary>
		/// [Timer2] AS Timer2
		/// </summary>
		internal const String Timer2SelectItem = "[Timer2] AS Timer2";

		/// <summary>
		/// [Timer3] AS Timer3
		/// </summary>
		internal const String Timer3SelectItem = "[Timer3] AS Timer3";

		/// <summary>
		/// [Timer4] AS Timer4
		/// </summary>
		internal const String Timer4SelectItem = "[Timer4] AS Timer4";

		/// <summary>
		/// [Timer5] AS Timer5
		/// </summary>
		internal const String Timer5SelectItem = "[Timer5] AS Timer5";

		/// <summary>
		/// [Timer6] AS Timer6
		/// </summary>
		internal const String Timer6SelectItem = "[Timer6] AS Timer6";

		/// <summary>
		/// [Timer7] AS Timer7
		/// </summary>
		internal const String Timer7SelectItem = "[Timer7] AS Timer7";

		/// <summary>
		/// [Timer8] AS Timer8
		/// </summary>
		internal const String Timer8SelectItem = "[Timer8] AS Timer8";

		/// <summary>
		/// [Timer9] AS Timer9
		/// </summary>
		internal const String Timer9SelectItem = "[Timer9] AS Timer9";

		/// <summary>
		/// [R_Not_Emp] AS R_Not_Emp
		/// </summary>
		internal const String RNotEmpSelectItem = "[R_Not_Emp] AS R_Not_Emp";

		/// <summary>
		/// [R_Mandeh] AS R_Mandeh
		/// </summary>
		internal const String RMandehSelectItem = "[R_Mandeh] AS R_Mandeh";

		/// <summary>
		/// [Sec_No] AS Sec_No
		/// </summary>
		internal const String SecNoSelectItem = "[Sec_No] AS Sec_No";

		/// <summary>
		/// [Grp_No] AS Grp_No
		/// </summary>
		internal const String GrpNoSelectItem = "[Grp_No] AS Grp_No";

		/// <summary>
		/// [Breakfast] AS Breakfast
		/// </summary>
		internal const String BreakfastSelectItem = "[Breakfast] AS Breakfast";

		/// <summary>
		/// [Prev_Ez] AS Prev_Ez
		/// </summary>
		internal const String PrevEzSelectItem = "[Prev_Ez] AS Prev_Ez";

		/// <summary>
		/// [Prev_Ez2] AS Prev_Ez2
		/// </summary>
		internal const String PrevEz2SelectItem = "[Prev_Ez2] AS Prev_Ez2";

		/// <summary>
		/// [After_Ez] AS After_Ez
		/// </summary>
		internal const String AfterEzSelectItem = "[After_Ez] AS After_Ez";

		/// <summary>
		/// [After_Ez2] AS After_Ez2
		/// </summary>
		internal const String AfterEz2SelectItem = "[After_Ez2] AS After_Ez2";

		/// <summary>
		/// [Ezafe_J] AS Ezafe_J
		/// </summary>
		internal const String EzafeJSelectItem = "[Ezafe_J] AS Ezafe_J";

		/// <summary>
		/// [InsertToPayRoll] AS InsertToPayRoll
		/// </summary>
		internal const String InsertToPayRollSelectItem = "[InsertToPayRoll] AS InsertToPayRoll";

		/// <summary>
		/// [Abs2Null] AS Abs2Null
		/// </summary>
		internal const String Abs2NullSelectItem = "[Abs2Null] AS Abs2Null";

		/// <summary>
		/// [Mor2Null] AS Mor2Null
		/// </summary>
		internal const String Mor2NullSelectItem = "[Mor2Null] AS Mor2Null";

		/// <summary>
		/// [Ezafeh2Null] AS Ezafeh2Null
		/// </summary>
		internal const String Ezafeh2NullSelectItem = "[Ezafeh2Null] AS Ezafeh2Null";

		/// <summary>
		/// [ShiftHozoor] AS ShiftHozoor
		/// </summary>
		internal const String ShiftHozoorSelectItem = "[ShiftHozoor] AS ShiftHozoor";

		/// <summary>
		/// [EzHozoor] AS EzHozoor
		/// </summary>
		internal const String EzHozoorSelectItem = "[EzHozoor] AS EzHozoor";

		/// <summary>
		/// [DelayFloatingTime] AS DelayFloatingTime
		/// </summary>
		internal const String DelayFloatingTimeSelectItem = "[DelayFloatingTime] AS DelayFloatingTime";

		/// <summary>
		/// [HurryFloatingTime] AS HurryFloatingTime
		/// </summary>
		internal const String HurryFloatingTimeSelectItem = "[HurryFloatingTime] AS HurryFloatingTime";

		/// <summary>
		/// [NofRamezan] AS NofRamezan
		/// </summary>
		internal const String NofRamezanSelectItem = "[NofRamezan] AS NofRamezan";

		/// <summary>
		/// [NightHozoor] AS NightHozoor
		/// </summary>
		internal const String NightHozoorSelectItem = "[NightHozoor] AS NightHozoor";

		/// <summary>
		/// [DayHozoor] AS DayHozoor
		/// </summary>
		internal const String DayHozoorSelectItem = "[DayHozoor] AS DayHozoor";

		/// <summary>
		/// [NightMMS] AS NightMMS
		/// </summary>
		internal const String NightMMSSelectItem = "[NightMMS] AS NightMMS";

		/// <summary>
		/// [DayMMS] AS DayMMS
		/// </summary>
		internal const String DayMMSSelectItem = "[DayMMS] AS DayMMS";

		/// <summary>
		/// [TatilHozoor] AS TatilHozoor
		/// </summary>
		internal const String TatilHozoorSelectItem = "[TatilHozoor] AS TatilHozoor";

		/// <summary>
		/// [MorDayHozoor] AS MorDayHozoor
		/// </summary>
		internal const String MorDayHozoorSelectItem = "[MorDayHozoor] AS MorDayHozoor";

		/// <summary>
		/// [MamDayHozoor] AS MamDayHozoor
		/// </summary>
		internal const String MamDayHozoorSelectItem = "[MamDayHozoor] AS MamDayHozoor";

		/// <summary>
		/// [ShiftMMS] AS ShiftMMS
		/// </summary>
		internal const String ShiftMMSSelectItem = "[ShiftMMS] AS ShiftMMS";

		/// <summary>
		/// [EzMMS] AS EzMMS
		/// </summary>
		internal const String EzMMSSelectItem = "[EzMMS] AS EzMMS";

		/// <summary>
		/// [D1] AS D1
		/// </summary>
		internal const String D1SelectItem = "[D1] AS D1";

		/// <summary>
		/// [D2] AS D2
		/// </summary>
		internal const String D2SelectItem = "[D2] AS D2";

		/// <summary>
		/// [D3] AS D3
		/// </summary>
		internal const String D3SelectItem = "[D3] AS D3";

		/// <summary>
		/// [D4] AS D4
		/// </summary>
		internal const String D4SelectItem = "[D4] AS D4";

		/// <summary>
		/// [D5] AS D5
		/// </summary>
		internal const String D5SelectItem = "[D5] AS D5";

		/// <summary>
		/// [D6] AS D6
		/// </summary>
		internal const String D6SelectItem = "[D6] AS D6";

		/// <summary>
		/// [D7] AS D7
		/// </summary>
		internal const String D7SelectItem = "[D7] AS D7";

		/// <summary>
		/// [D8] AS D8
		/// </summary>
		internal const String D8SelectItem = "[D8] AS D8";

		/// <summary>
		/// [D9] AS D9
		/// </summary>
		internal const String D9SelectItem = "[D9] AS D9";

		/// <summary>
		/// [D10] AS D10
		/// </summary>
		internal const String D10SelectItem = "[D10] AS D10";

		/// <summary>
		/// [D11] AS D11
		/// </summary>
		internal const String D11SelectItem = "[D11] AS D11";

		/// <summary>
		/// [D12] AS D12
		/// </summary>
		internal const String D12SelectItem = "[D12] AS D12";

		/// <summary>
		/// [D13] AS D13
		/// </summary>
		internal const String D13SelectItem = "[D13] AS D13";

		/// <summary>
		/// [D14] AS D14
		/// </summary>
		internal const String D14SelectItem = "[D14] AS D14";

		/// <summary>
		/// [D15] AS D15
		/// </summary>
		internal const String D15SelectItem = "[D15] AS D15";

		/// <summary>
		/// [D16] AS D16
		/// </summary>
		internal const String D16SelectItem = "[D16] AS D16";

		/// <summary>
		/// [D17] AS D17
		/// </summary>
		internal const String D17SelectItem = "[D17] AS D17";

		/// <summary>
		/// [D18] AS D18
		/// </summary>
		internal const String D18SelectItem = "[D18] AS D18";

		/// <summary>
		/// [D19] AS D19
		/// </summary>
		internal const String D19SelectItem = "[D19] AS D19";

		/// <summary>
		/// [D20] AS D20
		/// </summary>
		internal const String D20SelectItem = "[D20] AS D20";

		/// <summary>
		/// [D21] AS D21
		/// </summary>
		internal const String D21SelectItem = "[D21] AS D21";

		/// <summary>
		/// [D22] AS D22
		/// </summary>
		internal const String D22SelectItem = "[D22] AS D22";

		/// <summary>
		/// [D23] AS D23
		/// </summary>
		internal const String D23SelectItem = "[D23] AS D23";

		/// <summary>
		/// [D24] AS D24
		/// </summary>
		internal const String D24SelectItem = "[D24] AS D24";

		/// <summary>
		/// [D25] AS D25
		/// </summary>
		internal const String D25SelectItem = "[D25] AS D25";

		/// <summary>
		/// [D26] AS D26
		/// </summary>
		internal const String D26SelectItem = "[D26] AS D26";

		/// <summary>
		/// [D27] AS D27
		/// </summary>
		internal const String D27SelectItem = "[D27] AS D27";

		/// <summary>
		/// [D28] AS D28
		/// </summary>
		internal const String D28SelectItem = "[D28] AS D28";

		/// <summary>
		/// [D29] AS D29
		/// </summary>
		internal const String D29SelectItem = "[D29] AS D29";

		/// <summary>
		/// [D30] AS D30
		/// </summary>
		internal const String D30SelectItem = "[D30] AS D30";

		/// <summary>
		/// [D31] AS D31
		/// </summary>
		internal const String D31SelectItem = "[D31] AS D31";

		/// <summary>
		/// [Exit_Time] AS Exit_Time
		/// </summary>
		internal const String ExitTimeSelectItem = "[Exit_Time] AS Exit_Time";

		/// <summary>
		/// [R2T_Abs] AS R2T_Abs
		/// </summary>
		internal const String R2TAbsSelectItem = "[R2T_Abs] AS R2T_Abs";

		/// <summary>
		/// [R2T_Nakhales] AS R2T_Nakhales
		/// </summary>
		internal const String R2TNakhalesSelectItem = "[R2T_Nakhales] AS R2T_Nakhales";

		/// <summary>
		/// [Mandeh] AS Mandeh
		/// </summary>
		internal const String MandehSelectItem = "[Mandeh] AS Mandeh";

		/// <summary>
		/// [R_Adi] AS R_Adi
		/// </summary>
		internal const String RAdiSelectItem = "[R_Adi] AS R_Adi";

		/// <summary>
		/// [R_Holiday_W] AS R_Holiday_W
		/// </summary>
		internal const String RHolidayWSelectItem = "[R_Holiday_W] AS R_Holiday_W";

		/// <summary>
		/// [R_Shabkari] AS R_Shabkari
		/// </summary>
		internal const String RShabkariSelectItem = "[R_Shabkari] AS R_Shabkari";

		/// <summary>
		/// [R_Nowbat] AS R_Nowbat
		/// </summary>
		internal const String RNowbatSelectItem = "[R_Nowbat] AS R_Nowbat";

		/// <summary>
		/// [EzafeN] AS EzafeN
		/// </summary>
		internal const String EzafeNSelectItem = "[EzafeN] AS EzafeN";

		/// <summary>
		/// [Sum_Ezafe] AS Sum_Ezafe
		/// </summary>
		internal const String SumEzafeSelectItem = "[Sum_Ezafe] AS Sum_Ezafe";

		/// <summary>
		/// [R_Bim1To30] AS R_Bim1To30
		/// </summary>
		internal const String RBim1To30SelectItem = "[R_Bim1To30] AS R_Bim1To30";

		/// <summary>
		/// [R_Za1To30] AS R_Za1To30
		/// </summary>
		internal const String RZa1To30SelectItem = "[R_Za1To30] AS R_Za1To30";

		/// <summary>
		/// [MovajahDelay] AS MovajahDelay
		/// </summary>
		internal const String MovajahDelaySelectItem = "[MovajahDelay] AS MovajahDelay";

		/// <summary>
		/// [Ez2Terms] AS Ez2Terms
		/// </summary>
		internal const String Ez2TermsSelectItem = "[Ez2Terms] AS Ez2Terms";

		/// <summary>
		/// [Khales] AS Khales
		/// </summary>
		internal const String KhalesSelectItem = "[Khales] AS Khales";

        /// <summary>
        /// The select count statement.
        /// </summary>
        protected const String CommandSelectCount = @" SELECT		 COUNT(1) 
	FROM [dbo].[Karkerd] AS kk
 	WHERE  1 = 1			
 	{0}	-- Search			";

        /// <summary>
        /// The select statement.
        /// </summary>
        protected const String CommandSelect = @" SELECT		
   [Id] AS Id
 , [Emp_No] AS Emp_No
 , [Pers_No] AS Pers_No
 , [Year] AS Year
 , [Month] AS Month
 , [Haftegi] AS Haftegi
 , [Shift1] AS Shift1
 , [Shift2] AS Shift2
 , [Shift3] AS Shift3
 , [Peldavia_Prsnt] AS Peldavia_Prsnt
 , [Nowbat] AS Nowbat
 , [Abs_Days] AS Abs_Days
 , [R_Mam1] AS R_Mam1
 , [R_Mam2] AS R_Mam2
 , [R_Mam3] AS R_Mam3
 , [R_Mam4] AS R_Mam4
 , [R_Mam5] AS R_Mam5
 , [R_Mam6] AS R_Mam6
 , [R_Bim] AS R_Bim
 , [R_Este] AS R_Este
 , [R_Esth] AS R_Esth
 , [R_Bh1] AS R_Bh1
 , [R_Bh2] AS R_Bh2
 , [R_Bh3] AS R_Bh3
 , [R_Bh4] AS R_Bh4
 , [R_Za] AS R_Za
 , [R_Tahs] AS R_Tahs
 , [R_Tash] AS R_Tash
 , [R_Varz] AS R_Varz
 , [R_Ezd] AS R_Ezd
 , [R_Fout] AS R_Fout
 , [R_Jan] AS R_Jan
 , [R_Tavafoghi] AS R_Tavafoghi
 , [R_HardWork] AS R_HardWork
 , [R_Rasmi] AS R_Rasmi
 , [R2T_Bim] AS R2T_Bim
 , [R2T_Este] AS R2T_Este
 , [R2T_Esth] AS R2T_Esth
 , [R2T_Bh1] AS R2T_Bh1
 , [R2T_Bh2] AS R2T_Bh2
 , [R2T_Bh3] AS R2T_Bh3
 , [R2T_Bh4] AS R2T_Bh4
 , [R2T_Za] AS R2T_Za
 , [R2T_Tahs] AS R2T_Tahs
 , [R2T_Tash] AS R2T_Tash
 , [R2T_Varz] AS R2T_Varz
 , [R2T_Ezd] AS R2T_Ezd
 , [R2T_Fout] AS R2T_Fout
 , [R2T_Jan] AS R2T_Jan
 , [R2T_Tavafoghi] AS R2T_Tavafoghi
 , [R2T_HardWork] AS R2T_HardWork
 , [R2T_Rasmi] AS R2T_Rasmi
 , [R_Bh_Off] AS R_Bh_Off
 , [Tat_Rasmi] AS Tat_Rasmi
 , [Tatil] AS Tatil
 , [Tat_Khas] AS Tat_Khas
 , [Tat_Shift] AS Tat_Shift
 , [S_Ma1] AS S_Ma1
 , [S_Ma2] AS S_Ma2
 , [S_Ma3] AS S_Ma3
 , [S_Ma4] AS S_Ma4
 , [S_Ma5] AS S_Ma5
 , [S_Ma6] AS S_Ma6
 , [S_Abs] AS S_Abs
 , [S_Sha] AS S_Sha
 , [S_Jan] AS S_Jan
 , [S_Tahs] AS S_Tahs
 , [S_Este] AS S_Este
 , [S_Bh1] AS S_Bh1
 , [S_Bh2] AS S_Bh2
 , [S_Bh3] AS S_Bh3
 , [S_Var] AS S_Var
 , [S_Ba1] AS S_Ba1
 , [S_Ba2] AS S_Ba2
 , [Takhir_S] AS Takhir_S
 , [Adi] AS Adi
 , [TNakhales] AS TNakhales
 , [Total_W] AS Total_W
 , [Shabkari] AS Shabkari
 , [Ezafe1] AS Ezafe1
 , [Ez_Mazad] AS Ez_Mazad
 , [Ezafe2] AS Ezafe2
 , [EzafeM] AS EzafeM
 , [Ezafe_T] AS Ezafe_T
 , [Ezafe_S] AS Ezafe_S
 , [Ez_Pay] AS Ez_Pay
 , [Holiday_W] AS Holiday_W
 , [Delay_Time] AS Delay_Time
 , [Hurry_Time] AS Hurry_Time
 , [Lunch] AS Lunch
 , [Diner] AS Diner
 , [Service] AS Service
 , [Full_N] AS Full_N
 , [Abs_2_Mor] AS Abs_2_Mor
 , [K_Inc_Work] AS K_Inc_Work
 , [K_Jobran] AS K_Jobran
 , [Counter1] AS Counter1
 , [Counter2] AS Counter2
 , [Counter3] AS Counter3
 , [Counter4] AS Counter4
 , [Counter5] AS Counter5
 , [Counter6] AS Counter6
 , [Counter7] AS Counter7
 , [Counter8] AS Counter8
 , [Counter9] AS Counter9
 , [Timer1] AS Timer1
 , [Timer2] AS Timer2
 , [Timer3] AS Timer3
 , [Timer4] AS Timer4
 , [Timer5] AS Timer5
 , [Timer6] AS Timer6
 , [Timer7] AS Timer7
 , [Timer8] AS Timer8
 , [Timer9] AS Timer9
 , [R_Not_Emp] AS R_Not_Emp
 , [R_Mandeh] AS R_Mandeh
 , [Sec_No] AS Sec_No
 , [Grp_No] AS Grp_No
 , [Breakfast] AS Breakfast
 , [Prev_Ez] AS Prev_Ez
 , [Prev_Ez2] AS Prev_Ez2
 , [After_Ez] AS After_Ez
 , [After_Ez2] AS After_Ez2
 , [Ezafe_J] AS Ezafe_J
 , [InsertToPayRoll] AS InsertToPayRoll
 , [Abs2Null] AS Abs2Null
 , [Mor2Null] AS Mor2Null
 , [Ezafeh2Null] AS Ezafeh2Null
 , [ShiftHozoor] AS ShiftHozoor
 , [EzHozoor] AS EzHozoor
 , [DelayFloatingTime] AS DelayFloatingTime
 , [HurryFloatingTime] AS HurryFloatingTime
 , [NofRamezan] AS NofRamezan
 , [NightHozoor] AS NightHozoor
 , [DayHozoor] AS DayHozoor
 , [NightMMS] AS NightMMS
 , [DayMMS] AS DayMMS
 , [TatilHozoor] AS TatilHozoor
 , [MorDayHozoor] AS MorDayHozoor
 , [MamDayHozoor] AS MamDayHozoor
 , [ShiftMMS] AS ShiftMMS
 , [EzMMS] AS EzMMS
 , [D1] AS D1
 , [D2] AS D2
 , [D3] AS D3
 , [D4] AS D4
 , [D5] AS D5
 , [D6] AS D6
 , [D7] AS D7
 , [D8] AS D8
 , [D9] AS D9
 , [D10] AS D10
 , [D11] AS D11
 , [D12] AS D12
 , [D13] AS D13
 , [D14] AS D14
 , [D15] AS D15
 , [D16] AS D16
 , [D17] AS D17
 , [D18] AS D18
 , [D19] AS D19
 , [D20] AS D20
 , [D21] AS D21
 , [D22] AS D22
 , [D23] AS D23
 , [D24] AS D24
 , [D25] AS D25
 , [D26] AS D26
 , [D27] AS D27
 , [D28] AS D28
 , [D29] AS D29
 , [D30] AS D30
 , [D31] AS D31
 , [Exit_Time] AS Exit_Time
 , [R2T_Abs] AS R2T_Abs
 , [R2T_Nakhales] AS R2T_Nakhales
 , [Mandeh] AS Mandeh
 , [R_Adi] AS R_Adi
 , [R_Holiday_W] AS R_Holiday_W
 , [R_Shabkari] AS R_Shabkari
 , [R_Nowbat] AS R_Nowbat
 , [EzafeN] AS EzafeN
 , [Sum_Ezafe] AS Sum_Ezafe
 , [R_Bim1To30] AS R_Bim1To30
 , [R_Za1To30] AS R_Za1To30
 , [MovajahDelay] AS MovajahDelay
 , [Ez2Terms] AS Ez2Terms
 , [Khales] AS Khales
	FROM [dbo].[Karkerd] AS kk
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";

        /// <summary>
        /// The select with paging statement.
        /// </summary>
        protected const String CommandSelectWithPaging = @" SELECT 		
   tmp.[Id] AS Id
 , tmp.[Emp_No] AS Emp_No
 , tmp.[Pers_No] AS Pers_No
 , tmp.[Year] AS Year
 , tmp.[Month] AS Month
 , tmp.[Haftegi] AS Haftegi
 , tmp.[Shift1] AS Shift1
 , tmp.[Shift2] AS Shift2
 , tmp.[Shift3] AS Shift3
 , tmp.[Peldavia_Prsnt] AS Peldavia_Prsnt
 , tmp.[Nowbat] AS Nowbat
 , tmp.[Abs_Days] AS Abs_Days
 , tmp.[R_Mam1] AS R_Mam1
 , tmp.[R_Mam2] AS R_Mam2
 , tmp.[R_Mam3] AS R_Mam3
 , tmp.[R_Mam4] AS R_Mam4
 , tmp.[R_Mam5] AS R_Mam5
 , tmp.[R_Mam6] AS R_Mam6
 , tmp.[R_Bim] AS R_Bim
 , tmp.[R_Este] AS R_Este
 , tmp.[R_Esth] AS R_Esth
 , tmp.[R_Bh1] AS R_Bh1
 , tmp.[R_Bh2] AS R_Bh2
 , tmp.[R_Bh3] AS R_Bh3
 , tmp.[R_Bh4] AS R_Bh4
 , tmp.[R_Za] AS R_Za
 , tmp.[R_Tahs] AS R_Tahs
 , tmp.[R_Tash] AS R_Tash
 , tmp.[R_Varz] AS R_Varz
 , tmp.[R_Ezd] AS R_Ezd
 , tmp.[R_Fout] AS R_Fout
 , tmp.[R_Jan] AS R_Jan
 , tmp.[R_Tavafoghi] AS R_Tavafoghi
 , tmp.[R_HardWork] AS R_HardWork
 , tmp.[R_Rasmi] AS R_Rasmi
 , tmp.[R2T_Bim] AS R2T_Bim
 , tmp.[R2T_Este] AS R2T_Este
 , tmp.[R2T_Esth] AS R2T_Esth
 , tmp.[R2T_Bh1] AS R2T_Bh1
 , tmp.[R2T_Bh2] AS R2T_Bh2
 , tmp.[R2T_Bh3] AS R2T_Bh3
 , tmp.[R2T_Bh4] AS R2T_Bh4
 , tmp.[R2T_Za] AS R2T_Za
 , tmp.[R2T_Tahs] AS R2T_Tahs
 , tmp.[R2T_Tash] AS R2T_Tash
 , tmp.[R2T_Varz] AS R2T_Varz
 , tmp.[R2T_Ezd] AS R2T_Ezd
 , tmp.[R2T_Fout] AS R2T_Fout
 , tmp.[R2T_Jan] AS R2T_Jan
 , tmp.[R2T_Tavafoghi] AS R2T_Tavafoghi
 , tmp.[R2T_HardWork] AS R2T_HardWork
 , tmp.[R2T_Rasmi] AS R2T_Rasmi
 , tmp.[R_Bh_Off] AS R_Bh_Off
 , tmp.[Tat_Rasmi] AS Tat_Rasmi
 , tmp.[Tatil] AS Tatil
 , tmp.[Tat_Khas] AS Tat_Khas
 , tmp.[Tat_Shift] AS Tat_Shift
 , tmp.[S_Ma1] AS S_Ma1
 , tmp.[S_Ma2] AS S_Ma2
 , tmp.[S_Ma3] AS S_Ma3
 , tmp.[S_Ma4] AS S_Ma4
 , tmp.[S_Ma5] AS S_Ma5
 , tmp.[S_Ma6] AS S_Ma6
 , tmp.[S_Abs] AS S_Abs
 , tmp.[S_Sha] AS S_Sha
 , tmp.[S_Jan] AS S_Jan
 , tmp.[S_Tahs] AS S_Tahs
 , tmp.[S_Este] AS S_Este
 , tmp.[S_Bh1] AS S_Bh1
 , tmp.[S_Bh2] AS S_Bh2
 , tmp.[S_Bh3] AS S_Bh3
 , tmp.[S_Var] AS S_Var
 , tmp.[S_Ba1] AS S_Ba1
 , tmp.[S_Ba2] AS S_Ba2
 , tmp.[Takhir_S] AS Takhir_S
 , tmp.[Adi] AS Adi
 , tmp.[TNakhales] AS TNakhales
 , tmp.[Total_W] AS Total_W
 , tmp.[Shabkari] AS Shabkari
 , tmp.[Ezafe1] AS Ezafe1
 , tmp.[Ez_Mazad] AS Ez_Mazad
 , tmp.[Ezafe2] AS Ezafe2
 , tmp.[EzafeM] AS EzafeM
 , tmp.[Ezafe_T] AS Ezafe_T
 , tmp.[Ezafe_S] AS Ezafe_S
 , tmp.[Ez_Pay] AS Ez_Pay
 , tmp.[Holiday_W] AS Holiday_W
 , tmp.[Delay_Time] AS Delay_Time
 , tmp.[Hurry_Time] AS Hurry_Time
 , tmp.[Lunch] AS Lunch
 , tmp.[Diner] AS Diner
 , tmp.[Service] AS Service
 , tmp.[Full_N] AS Full_N
 , tmp.[Abs_2_Mor] AS Abs_2_Mor
 , tmp.[K_Inc_Work] AS K_Inc_Work
 , tmp.[K_Jobran] AS K_Jobran
 , tmp.[Counter1] AS Counter1
 , tmp.[Counter2] AS Counter2
 , tmp.[Counter3] AS Counter3
 , tmp.[Counter4] AS Counter4
 , tmp.[Counter5] AS Counter5
 , tmp.[Counter6] AS Counter6
 , tmp.[Counter7] AS Counter7
 , tmp.[Counter8] AS Counter8
 , tmp.[Counter9] AS Counter9
 , tmp.[Timer1] AS Timer1
 , tmp.[Timer2] AS Timer2
 , tmp.[Timer3] AS Timer3
 , tmp.[Timer4] AS Timer4
 , tmp.[Timer5] AS Timer5
 , tmp.[Timer6] AS Timer6
 , tmp.[Timer7] AS Timer7
 , tmp.[Timer8] AS Timer8
 , tmp.[Timer9] AS Timer9
 , tmp.[R_Not_Emp] AS R_Not_Emp
 , tmp.[R_Mandeh] AS R_Mandeh
 , tmp.[Sec_No] AS Sec_No
 , tmp.[Grp_No] AS Grp_No
 , tmp.[Breakfast] AS Breakfast
 , tmp.[Prev_Ez] AS Prev_Ez
 , tmp.[Prev_Ez2] AS Prev_Ez2
 , tmp.[After_Ez] AS After_Ez
 , tmp.[After_Ez2] AS After_Ez2
 , tmp.[Ezafe_J] AS Ezafe_J
 , tmp.[InsertToPayRoll] AS InsertToPayRoll
 , tmp.[Abs2Null] AS Abs2Null
 , tmp.[Mor2Null] AS Mor2Null
 , tmp.[Ezafeh2Null] AS Ezafeh2Null
 , tmp.[ShiftHozoor] AS ShiftHozoor
 , tmp.[EzHozoor] AS EzHozoor
 , tmp.[DelayFloatingTime] AS DelayFloatingTime
 , tmp.[HurryFloatingTime] AS HurryFloatingTime
 , tmp.[NofRamezan] AS NofRamezan
 , tmp.[NightHozoor] AS NightHozoor
 , tmp.[DayHozoor] AS DayHozoor
 , tmp.[NightMMS] AS NightMMS
 , tmp.[DayMMS] AS DayMMS
 , tmp.[TatilHozoor] AS TatilHozoor
 , tmp.[MorDayHozoor] AS MorDayHozoor
 , tmp.[MamDayHozoor] AS MamDayHozoor
 , tmp.[ShiftMMS] AS ShiftMMS
 , tmp.[EzMMS] AS EzMMS
 , tmp.[D1] AS D1
 , tmp.[D2] AS D2
 , tmp.[D3] AS D3
 , tmp.[D4] AS D4
 , tmp.[D5] AS D5
 , tmp.[D6] AS D6
 , tmp.[D7] AS D7
 , tmp.[D8] AS D8
 , tmp.[D9] AS D9
 , tmp.[D10] AS D10
 , tmp.[D11] AS D11
 , tmp.[D12] AS D12
 , tmp.[D13] AS D13
 , tmp.[D14] AS D14
 , tmp.[D15] AS D15
 , tmp.[D16] AS D16
 , tmp.[D17] AS D17
 , tmp.[D18] AS D18
 , tmp.[D19] AS D19
 , tmp.[D20] AS D20
 , tmp.[D21] AS D21
 , tmp.[D22] AS D22
 , tmp.[D23] AS D23
 , tmp.[D24] AS D24
 , tmp.[D25] AS D25
 , tmp.[D26] AS D26
 , tmp.[D27] AS D27
 , tmp.[D28] AS D28
 , tmp.[D29] AS D29
 , tmp.[D30] AS D30
 , tmp.[D31] AS D31
 , tmp.[Exit_Time] AS Exit_Time
 , tmp.[R2T_Abs] AS R2T_Abs
 , tmp.[R2T_Nakhales] AS R2T_Nakhales
 , tmp.[Mandeh] AS Mandeh
 , tmp.[R_Adi] AS R_Adi
 , tmp.[R_Holiday_W] AS R_Holiday_W
 , tmp.[R_Shabkari] AS R_Shabkari
 , tmp.[R_Nowbat] AS R_Nowbat
 , tmp.[EzafeN] AS EzafeN
 , tmp.[Sum_Ezafe] AS Sum_Ezafe
 , tmp.[R_Bim1To30] AS R_Bim1To30
 , tmp.[R_Za1To30] AS R_Za1To30
 , tmp.[MovajahDelay] AS MovajahDelay
 , tmp.[Ez2Terms] AS Ez2Terms
 , tmp.[Khales] AS Khales
  FROM			
 		(			
 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  
 ,[Id] AS Id
 ,[Emp_No] AS Emp_No
 ,[Pers_No] AS Pers_No
 ,[Year] AS Year
 ,[Month] AS Month
 ,[Haftegi] AS Haftegi
 ,[Shift1] AS Shift1
 ,[Shift2] AS Shift2
 ,[Shift3] AS Shift3
 ,[Peldavia_Prsnt] AS Peldavia_Prsnt
 ,[Nowbat] AS Nowbat
 ,[Abs_Days] AS Abs_Days
 ,[R_Mam1] AS R_Mam1
 ,[R_Mam2] AS R_Mam2
 ,[R_Mam3] AS R_Mam3
 ,[R_Mam4] AS R_Mam4
 ,[R_Mam5] AS R_Mam5
 ,[R_Mam6] AS R_Mam6
 ,[R_Bim] AS R_Bim
 ,[R_Este] AS R_Este
 ,[R_Esth] AS R_Esth
 ,[R_Bh1] AS R_Bh1
 ,[R_Bh2] AS R_Bh2
 ,[R_Bh3] AS R_Bh3
 ,[R_Bh4] AS R_Bh4
 ,[R_Za] AS R_Za
 ,[R_Tahs] AS R_Tahs
 ,[R_Tash] AS R_Tash
 ,[R_Varz] AS R_Varz
 ,[R_Ezd] AS R_Ezd
 ,[R_Fout] AS R_Fout
 ,[R_Jan] AS R_Jan
 ,[R_Tavafoghi] AS R_Tavafoghi
 ,[R_HardWork] AS R_HardWork
 ,[R_Rasmi] AS R_Rasmi
 ,[R2T_Bim] AS R2T_Bim
 ,[R2T_Este] AS R2T_Este
 ,[R2T_Esth] AS R2T_Esth
 ,[R2T_Bh1] AS R2T_Bh1
 ,[R2T_Bh2] AS R2T_Bh2
 ,[R2T_Bh3] AS R2T_Bh3
 ,[R2T_Bh4] AS R2T_Bh4
 ,[R2T_Za] AS R2T_Za
 ,[R2T_Tahs] AS R2T_Tahs
 ,[R2T_Tash] AS R2T_Tash
 ,[R2T_Varz] AS R2T_Varz
 ,[R2T_Ezd] AS R2T_Ezd
 ,[R2T_Fout] AS R2T_Fout
 ,[R2T_Jan] AS R2T_Jan
 ,[R2T_Tavafoghi] AS R2T_Tavafoghi
 ,[R2T_HardWork] AS R2T_HardWork
 ,[R2T_Rasmi] AS R2T_Rasmi
 ,[R_Bh_Off] AS R_Bh_Off
 ,[Tat_Rasmi] AS Tat_Rasmi
 ,[Tatil] AS Tatil
 ,[Tat_Khas] AS Tat_Khas
 ,[Tat_Shift] AS Tat_Shift
 ,[S_Ma1] AS S_Ma1
 ,[S_Ma2] AS S_Ma2
 ,[S_Ma3] AS S_Ma3
 ,[S_Ma4] AS S_Ma4
 ,[S_Ma5] AS S_Ma5
 ,[S_Ma6] AS S_Ma6
 ,[S_Abs] AS S_Abs
 ,[S_Sha] AS S_Sha
 ,[S_Jan] AS S_Jan
 ,[S_Tahs] AS S_Tahs
 ,[S_Este] AS S_Este
 ,[S_Bh1] AS S_Bh1
 ,[S_Bh2] AS S_Bh2
 ,[S_Bh3] AS S_Bh3
 ,[S_Var] AS S_Var
 ,[S_Ba1] AS S_Ba1
 ,[S_Ba2] AS S_Ba2
 ,[Takhir_S] AS Takhir_S
 ,[Adi] AS Adi
 ,[TNakhales] AS TNakhales
 ,[Total_W] AS Total_W
 ,[Shabkari] AS Shabkari
 ,[Ezafe1] AS Ezafe1
 ,[Ez_Mazad] AS Ez_Mazad
 ,[Ezafe2] AS Ezafe2
 ,[EzafeM] AS EzafeM
 ,[Ezafe_T] AS Ezafe_T
 ,[Ezafe_S] AS Ezafe_S
 ,[Ez_Pay] AS Ez_Pay
 ,[Holiday_W] AS Holiday_W
 ,[Delay_Time] AS Delay_Time
 ,[Hurry_Time] AS Hurry_Time
 ,[Lunch] AS Lunch
 ,[Diner] AS Diner
 ,[Service] AS Service
 ,[Full_N] AS Full_N
 ,[Abs_2_Mor] AS Abs_2_Mor
 ,[K_Inc_Work] AS K_Inc_Work
 ,[K_Jobran] AS K_Jobran
 ,[Counter1] AS Counter1
 ,[Counter2] AS Counter2
 ,[Counter3] AS Counter3
 ,[Counter4] AS Counter4
 ,[Counter5] AS Counter5
 ,[Counter6] AS Counter6
 ,[Counter7] AS Counter7
 ,[Counter8] AS Counter8
 ,[Counter9] AS Counter9
 ,[Timer1] AS Timer1
 ,[Timer2] AS Timer2
 ,[Timer3] AS Timer3
 ,[Timer4] AS Timer4
 ,[Timer5] AS Timer5
 ,[Timer6] AS Timer6
 ,[Timer7] AS Timer7
 ,[Timer8] AS Timer8
 ,[Timer9] AS Timer9
 ,[R_Not_Emp] AS R_Not_Emp
 ,[R_Mandeh] AS R_Mandeh
 ,[Sec_No] AS Sec_No
 ,[Grp_No] AS Grp_No
 ,[Breakfast] AS Breakfast
 ,[Prev_Ez] AS Prev_Ez
 ,[Prev_Ez2] AS Prev_Ez2
 ,[After_Ez] AS After_Ez
 ,[After_Ez2] AS After_Ez2
 ,[Ezafe_J] AS Ezafe_J
 ,[InsertToPayRoll] AS InsertToPayRoll
 ,[Abs2Null] AS Abs2Null
 ,[Mor2Null] AS Mor2Null
 ,[Ezafeh2Null] AS Ezafeh2Null
 ,[ShiftHozoor] AS ShiftHozoor
 ,[EzHozoor] AS EzHozoor
 ,[DelayFloatingTime] AS DelayFloatingTime
 ,[HurryFloatingTime] AS HurryFloatingTime
 ,[NofRamezan] AS NofRamezan
 ,[NightHozoor] AS NightHozoor
 ,[DayHozoor] AS DayHozoor
 ,[NightMMS] AS NightMMS
 ,[DayMMS] AS DayMMS
 ,[TatilHozoor] AS TatilHozoor
 ,[MorDayHozoor] AS MorDayHozoor
 ,[MamDayHozoor] AS MamDayHozoor
 ,[ShiftMMS] AS ShiftMMS
 ,[EzMMS] AS EzMMS
 ,[D1] AS D1
 ,[D2] AS D2
 ,[D3] AS D3
 ,[D4] AS D4
 ,[D5] AS D5
 ,[D6] AS D6
 ,[D7] AS D7
 ,[D8] AS D8
 ,[D9] AS D9
 ,[D10] AS D10
 ,[D11] AS D11
 ,[D12] AS D12
 ,[D13] AS D13
 ,[D14] AS D14
 ,[D15] AS D15
 ,[D16] AS D16
 ,[D17] AS D17
 ,[D18] AS D18
 ,[D19] AS D19
 ,[D20] AS D20
 ,[D21] AS D21
 ,[D22] AS D22
 ,[D23] AS D23
 ,[D24] AS D24
 ,[D25] AS D25
 ,[D26] AS D26
 ,[D27] AS D27
 ,[D28] AS D28
 ,[D29] AS D29
 ,[D30] AS D30
 ,[D31] AS D31
 ,[Exit_Time] AS Exit_Time
 ,[R2T_Abs] AS R2T_Abs
 ,[R2T_Nakhales] AS R2T_Nakhales
 ,[Mandeh] AS Mandeh
 ,[R_Adi] AS R_Adi
 ,[R_Holiday_W] AS R_Holiday_W
 ,[R_Shabkari] AS R_Shabkari
 ,[R_Nowbat] AS R_Nowbat
 ,[EzafeN] AS EzafeN
 ,[Sum_Ezafe] AS Sum_Ezafe
 ,[R_Bim1To30] AS R_Bim1To30
 ,[R_Za1To30] AS R_Za1To30
 ,[MovajahDelay] AS MovajahDelay
 ,[Ez2Terms] AS Ez2Terms
 ,[Khales] AS Khales
 			FROM [dbo].[Karkerd] AS kk
 			WHERE  1 = 1			
 			{0}	-- Search			
 		) tmp						
  {2}	-- Paging					";

        /// <summary>
        /// The insert statement.
        /// </summary>
        protected const String CommandInsert = @" INSERT INTO 		[dbo].[Karkerd]
 (
   [Emp_No]
 , [Pers_No]
 , [Year]
 , [Month]
 , [Haftegi]
 , [Shift1]
 , [Shift2]
 , [Shift3]
 , [Peldavia_Prsnt]
 , [Nowbat]
 , [Abs_Days]
 , [R_Mam1]
 , [R_Mam2]
 , [R_Mam3]
 , [R_Mam4]
 , [R_Mam5]
 , [R_Mam6]
 , [R_Bim]
 , [R_Este]
 , [R_Esth]
 , [R_Bh1]
 , [R_Bh2]
 , [R_Bh3]
 , [R_Bh4]
 , [R_Za]
 , [R_Tahs]
 , [R_Tash]
 , [R_Varz]
 , [R_Ezd]
 , [R_Fout]
 , [R_Jan]
 , [R_Tavafoghi]
 , [R_HardWork]
 , [R_Rasmi]
 , [R2T_Bim]
 , [R2T_Este]
 , [R2T_Esth]
 , [R2T_Bh1]
 , [R2T_Bh2]
 , [R2T_Bh3]
 , [R2T_Bh4]
 , [R2T_Za]
 , [R2T_Tahs]
 , [R2T_Tash]
 , [R2T_Varz]
 , [R2T_Ezd]
 , [R2T_Fout]
 , [R2T_Jan]
 , [R2T_Tavafoghi]
 , [R2T_HardWork]
 , [R2T_Rasmi]
 , [R_Bh_Off]
 , [Tat_Rasmi]
 , [Tatil]
 , [Tat_Khas]
 , [Tat_Shift]
 , [S_Ma1]
 , [S_Ma2]
 , [S_Ma3]
 , [S_Ma4]
 , [S_Ma5]
 , [S_Ma6]
 , [S_Abs]
 , [S_Sha]
 , [S_Jan]
 , [S_Tahs]
 , [S_Este]
 , [S_Bh1]
 , [S_Bh2]
 , [S_Bh3]
 , [S_Var]
 , [S_Ba1]
 , [S_Ba2]
 , [Takhir_S]
 , [Adi]
 , [TNakhales]
 , [Total_W]
 , [Shabkari]
 , [Ezafe1]
 , [Ez_Mazad]
 , [Ezafe2]
 , [EzafeM]
 , [Ezafe_T]
 , [Ezafe_S]
 , [Ez_Pay]
 , [Holiday_W]
 , [Delay_Time]
 , [Hurry_Time]
 , [Lunch]
 , [Diner]
 , [Service]
 , [Full_N]
 , [Abs_2_Mor]
 , [K_Inc_Work]
 , [K_Jobran]
 , [Counter1]
 , [Counter2]
 , [Counter3]
 , [Counter4]
 , [Counter5]
 , [Counter6]
 , [Counter7]
 , [Counter8]
 , [Counter9]
 , [Timer1]
 , [Timer2]
 , [Timer3]
 , [Timer4]
 , [Timer5]
 , [Timer6]
 , [Timer7]
 , [Timer8]
 , [Timer9]
 , [R_Not_Emp]
 , [R_Mandeh]
 , [Sec_No]
 , [Grp_No]
 , [Breakfast]
 , [Prev_Ez]
 , [Prev_Ez2]
 , [After_Ez]
 , [After_Ez2]
 , [Ezafe_J]
 , [InsertToPayRoll]
 , [Abs2Null]
 , [Mor2Null]
 , [Ezafeh2Null]
 , [ShiftHozoor]
 , [EzHozoor]
 , [DelayFloatingTime]
 , [HurryFloatingTime]
 , [NofRamezan]
 , [NightHozoor]
 , [DayHozoor]
 , [NightMMS]
 , [DayMMS]
 , [TatilHozoor]
 , [MorDayHozoor]
 , [MamDayHozoor]
 , [ShiftMMS]
 , [EzMMS]
 , [D1]
 , [D2]
 , [D3]
 , [D4]
 , [D5]
 , [D6]
 , [D7]
 , [D8]
 , [D9]
 , [D10]
 , [D11]
 , [D12]
 , [D13]
 , [D14]
 , [D15]
 , [D16]
 , [D17]
 , [D18]
 , [D19]
 , [D20]
 , [D21]
 , [D22]
 , [D23]
 , [D24]
 , [D25]
 , [D26]
 , [D27]
 , [D28]
 , [D29]
 , [D30]
 , [D31]
 , [Exit_Time]
 , [R2T_Abs]
 , [R2T_Nakhales]
 , [Mandeh]
 , [R_Adi]
 , [R_Holiday_W]
 , [R_Shabkari]
 , [R_Nowbat]
 , [EzafeN]
 , [Sum_Ezafe]
 , [R_Bim1To30]
 , [R_Za1To30]
 , [MovajahDelay]
 , [Ez2Terms]
 , [Khales]
 )
	   	VALUES								
	   	({0} --<Emp_No, int,>			
	   	,{1} -- <Pers_No, long,>			
	   	,{2} -- <Year, int,>			
	   	,{3} -- <Month, int,>			
	   	,{4} -- <Haftegi, smallint,>	
	   	,{5} -- <Shift1, smallint,>		
	   	,{6} -- <Shift2, smallint,>		
	   	,{7} -- <Shift3, smallint,>		
	   	,{8} -- <Peldavia_Prsnt, float,>	
	   	,{9} -- <Nowbat, int,>			
	   	,{10} -- <Abs_Days, int,>		
	   	,{11} -- <R_Mam1, int,>			
	   	,{12} -- <R_Mam2, int,>			
	   	,{13} -- <R_Mam3, int,>			
	   	,{14} -- <R_Mam4, int,>			
	   	,{15} -- <R_Mam5, int,>			
	   	,{16} -- <R_Mam6, int,>			
	   	,{17} -- <R_Bim, int,>			
	   	,{18} -- <R_Este, int,>			
	   	,{19} -- <R_Esth, int,>			
	   	,{20} -- <R_Bh1, int,>			
	   	,{21} -- <R_Bh2, int,>			
	   	,{22} -- <R_Bh3, int,>			
	   	,{23} -- <R_Bh4, int,>			
	   	,{24} -- <R_Za, int,>			
	   	,{25} -- <R_Tahs, int,>			
	   	,{26} -- <R_Tash, int,>			
	   	,{27} -- <R_Varz, int,>			
	   	,{28} -- <R_Ezd, int,>			
	   	,{29} -- <R_Fout, int,>			
	   	,{30} -- <R_Jan, int,>			
	   	,{31} -- <R_Tavafoghi, int,>	
	   	,{32} -- <R_HardWork, int,>		
	   	,{33} -- <R_Rasmi, int,>		
	   	,{34} -- <R2T_Bim, int,>		
	   	,{35} -- <R2T_Este, int,>		
	   	,{36} -- <R2T_Esth, int,>		
	   	,{37} -- <R2T_Bh1, int,>		
	   	,{38} -- <R2T_Bh2, int,>		
	   	,{39} -- <R2T_Bh3, int,>		
	   	,{40} -- <R2T_Bh4, int,>		
	   	,{41} -- <R2T_Za, int,>			
	   	,{42} -- <R2T_Tahs, int,>		
	   	,{43} -- <R2T_Tash, int,>		
	   	,{44} -- <R2T_Varz, int,>		
	   	,{45} -- <R2T_Ezd, int,>		
	   	,{46} -- <R2T_Fout, int,>		
	   	,{47} -- <R2T_Jan, int,>		
	   	,{48} -- <R2T_Tavafoghi, int,>	
	   	,{49} -- <R2T_HardWork, int,>	
	   	,{50} -- <R2T_Rasmi, int,>		
	   	,{51} -- <R_Bh_Off, int,>		
	   	,{52} -- <Tat_Rasmi, int,>		
	   	,{53} -- <Tatil, int,>			
	   	,{54} -- <Tat_Khas, int,>		
	   	,{55} -- <Tat_Shift, int,>		
	   	,{56} -- <S_Ma1, int,>			
	   	,{57} -- <S_Ma2, int,>			
	   	,{58} -- <S_Ma3, int,>			
	   	,{59} -- <S_Ma4, int,>			
	   	,{60} -- <S_Ma5, int,>			
	   	,{61} -- <S_Ma6, int,>			
	   	,{62} -- <S_Abs, int,>			
	   	,{63} -- <S_Sha, int,>			
	   	,{64} -- <S_Jan, int,>			
	   	,{65} -- <S_Tahs, int,>			
	   	,{66} -- <S_Este, int,>			
	   	,{67} -- <S_Bh1, int,>			
	   	,{68} -- <S_Bh2, int,>			
	   	,{69} -- <S_Bh3, int,>			
	   	,{70} -- <S_Var, int,>			
	   	,{71} -- <S_Ba1, int,>			
	   	,{72} -- <S_Ba2, int,>			
	   	,{73} -- <Takhir_S, int,>		
	   	,{74} -- <Adi, int,>			
	   	,{75} -- <TNakhales, int,>		
	   	,{76} -- <Total_W, int,>		
	   	,{77} -- <Shabkari, int,>		
	   	,{78} -- <Ezafe1, int,>			
	   	,{79} -- <Ez_Mazad, int,>		
	   	,{80} -- <Ezafe2, int,>			
	   	,{81} -- <EzafeM, int,>			
	   	,{82} -- <Ezafe_T, int,>		
	   	,{83} -- <Ezafe_S, int,>		
	   	,{84} -- <Ez_Pay, int,>			
	   	,{85} -- <Holiday_W, int,>		
	   	,{86} -- <Delay_Time, int,>		
	   	,{87} -- <Hurry_Time, int,>		
	   	,{88} -- <Lunch, int,>			
	   	,{89} -- <Diner, int,>			
	   	,{90} -- <Service, int,>		
	   	,{91} -- <Full_N, bit,>			
	   	,{92} -- <Abs_2_Mor, int,>		
	   	,{93} -- <K_Inc_Work, int,>		
	   	,{94} -- <K_Jobran, int,>		
	   	,{95} -- <Counter1, int,>		
	   	,{96} -- <Counter2, int,>		
	   	,{97} -- <Counter3, int,>		
	   	,{98} -- <Counter4, int,>		
	   	,{99} -- <Counter5, int,>		
	   	,{100} -- <Counter6, int,>		
	   	,{101} -- <Counter7, int,>		
	   	,{102} -- <Counter8, int,>		
	   	,{103} -- <Counter9, int,>		
	   	,{104} -- <Timer1, int,>		
	   	,{105} -- <Timer2, int,>		
	   	,{106} -- <Timer3, int,>		
	   	,{107} -- <Timer4, int,>		
	   	,{108} -- <Timer5, int,>		
	   	,{109} -- <Timer6, int,>		
	   	,{110} -- <Timer7, int,>		
	   	,{111} -- <Timer8, int,>		
	   	,{112} -- <Timer9, int,>		
	   	,{113} -- <R_Not_Emp, int,>		
	   	,{114} -- <R_Mandeh, int,>		
	   	,{115} -- <Sec_No, int,>		
	   	,{116} -- <Grp_No, smallint,>	
	   	,{117} -- <Breakfast, int,>		
	   	,{118} -- <Prev_Ez, int,>		
	   	,{119} -- <Prev_Ez2, int,>		
	   	,{120} -- <After_Ez, int,>		
	   	,{121} -- <After_Ez2, int,>		
	   	,{122} -- <Ezafe_J, int,>		
	   	,{123} -- <InsertToPayRoll, bit,>	
	   	,{124} -- <Abs2Null, int,>		
	   	,{125} -- <Mor2Null, int,>		
	   	,{126} -- <Ezafeh2Null, int,>	
	   	,{127} -- <ShiftHozoor, int,>	
	   	,{128} -- <EzHozoor, int,>		
	   	,{129} -- <DelayFloatingTime, int,>	
	   	,{130} -- <HurryFloatingTime, int,>	
	   	,{131} -- <NofRamezan, int,>	
	   	,{132} -- <NightHozoor, int,>	
	   	,{133} -- <DayHozoor, int,>		
	   	,{134} -- <NightMMS, int,>		
	   	,{135} -- <DayMMS, int,>		
	   	,{136} -- <TatilHozoor, int,>	
	   	,{137} -- <MorDayHozoor, int,>	
	   	,{138} -- <MamDayHozoor, int,>	
	   	,{139} -- <ShiftMMS, int,>		
	   	,{140} -- <EzMMS, int,>			
	   	,{141} -- <D1, int,>			
	   	,{142} -- <D2, int,>			
	   	,{143} -- <D3, int,>			
	   	,{144} -- <D4, int,>			
	   	,{145} -- <D5, int,>			
	   	,{146} -- <D6, int,>			
	   	,{147} -- <D7, int,>			
	   	,{148} -- <D8, int,>			
	   	,{149} -- <D9, int,>			
	   	,{150} -- <D10, int,>			
	   	,{151} -- <D11, int,>			
	   	,{152} -- <D12, int,>			
	   	,{153} -- <D13, int,>			
	   	,{154} -- <D14, int,>			
	   	,{155} -- <D15, int,>			
	   	,{156} -- <D16, int,>			
	   	,{157} -- <D17, int,>			
	   	,{158} -- <D18, int,>			
	   	,{159} -- <D19, int,>			
	   	,{160} -- <D20, int,>			
	   	,{161} -- <D21, int,>			
	   	,{162} -- <D22, int,>			
	   	,{163} -- <D23, int,>			
	   	,{164} -- <D24, int,>			
	   	,{165} -- <D25, int,>			
	   	,{166} -- <D26, int,>			
	   	,{167} -- <D27, int,>			
	   	,{168} -- <D28, int,>			
	   	,{169} -- <D29, int,>			
	   	,{170} -- <D30, int,>			
	   	,{171} -- <D31, int,>			
	   	,{172} -- <Exit_Time, int,>		
	   	,{173} -- <R2T_Abs, int,>		
	   	,{174} -- <R2T_Nakhales, int,>	
	   	,{175} -- <Mandeh, int,>		
	   	,{176} -- <R_Adi, int,>			
	   	,{177} -- <R_Holiday_W, int,>	
	   	,{178} -- <R_Shabkari, int,>	
	   	,{179} -- <R_Nowbat, int,>		
	   	,{180} -- <EzafeN, int,>		
	   	,{181} -- <Sum_Ezafe, int,>		
	   	,{182} -- <R_Bim1To30, int,>	
	   	,{183} -- <R_Za1To30, int,>		
	   	,{184} -- <MovajahDelay, int,>	
	   	,{185} -- <Ez2Terms, int,>		
	   	,{186} -- <Khales, int,>		
	   	)	;							";

        /// <summary>
        /// The update statement.
        /// </summary>
        protected const String CommandUpdate =
@"	UPDATE  		[dbo].[Karkerd] SET 
   [Emp_No] = 	{0}				
 , [Pers_No] = 	{1}				
 , [Year] = 		{2}				
 , [Month] = 		{3}				
 , [Haftegi] = 	{4}				
 , [Shift1] = 	{5}				
 , [Shift2] = 	{6}				
 , [Shift3] = 	{7}				
 , [Peldavia_Prsnt] = {8}				
 , [Nowbat] = 	{9}				
 , [Abs_Days] = 	{10}			
 , [R_Mam1] = 	{11}			
 , [R_Mam2] = 	{12}			
 , [R_Mam3] = 	{13}			
 , [R_Mam4] = 	{14}			
 , [R_Mam5] = 	{15}			
 , [R_Mam6] = 	{16}			
 , [R_Bim] = 		{17}			
 , [R_Este] = 	{18}			
 , [R_Esth] = 	{19}			
 , [R_Bh1] = 		{20}			
 , [R_Bh2] = 		{21}			
 , [R_Bh3] = 		{22}			
 , [R_Bh4] = 		{23}			
 , [R_Za] = 		{24}			
 , [R_Tahs] = 	{25}			
 , [R_Tash] = 	{26}			
 , [R_Varz] = 	{27}			
 , [R_Ezd] = 		{28}			
 , [R_Fout] = 	{29}			
 , [R_Jan] = 		{30}			
 , [R_Tavafoghi] ={31}			
 , [R_HardWork] =	{32}			
 , [R_Rasmi] = 	{33}			
 , [R2T_Bim] = 	{34}			
 , [R2T_Este] =	{35}			
 , [R2T_Esth] =	{36}			
 , [R2T_Bh1] = 	{37}			
 , [R2T_Bh2] = 	{38}			
 , [R2T_Bh3] = 	{39}			
 , [R2T_Bh4] = 	{40}			
 , [R2T_Za] = 	{41}			
 , [R2T_Tahs] =	{42}			
 , [R2T_Tash] =	{43}			
 , [R2T_Varz] =	{44}			
 , [R2T_Ezd] = 	{45}			
 , [R2T_Fout] =	{46}			
 , [R2T_Jan] = 	{47}			
 , [R2T_Tavafoghi] = {48}			
 , [R2T_HardWork] = {49}			
 , [R2T_Rasmi] = 	{50}			
 , [R_Bh_Off] = 	{51}			
 , [Tat_Rasmi] = 	{52}			
 , [Tatil] = 		{53}			
 , [Tat_Khas] = 	{54}			
 , [Tat_Shift] = 	{55}			
 , [S_Ma1] = 		{56}			
 , [S_Ma2] = 		{57}			
 , [S_Ma3] = 		{58}			
 , [S_Ma4] = 		{59}			
 , [S_Ma5] = 		{60}			
 , [S_Ma6] = 		{61}			
 , [S_Abs] = 		{62}			
 , [S_Sha] = 		{63}			
 , [S_Jan] = 		{64}			
 , [S_Tahs] =		{65}			
 , [S_Este] =		{66}			
 , [S_Bh1] = 		{67}			
 , [S_Bh2] = 		{68}			
 , [S_Bh3] = 		{69}			
 , [S_Var] = 		{70}			
 , [S_Ba1] = 		{71}			
 , [S_Ba2] = 		{72}			
 , [Takhir_S] = 	{73}			
 , [Adi] = 		{74}			
 , [TNakhales] =	{75}			
 , [Total_W] = 	{76}			
 , [Shabkari] = 	{77}			
 , [Ezafe1] = 	{78}			
 , [Ez_Mazad] =	{79}			
 , [Ezafe2] = 	{80}			
 , [EzafeM] = 	{81}			
 , [Ezafe_T] =	{82}			
 , [Ezafe_S] =	{83}			
 , [Ez_Pay] = 	{84}			
 , [Holiday_W] = 	{85}			
 , [Delay_Time] = {86}			
 , [Hurry_Time] = {87}			
 , [Lunch] = 		{88}			
 , [Diner] = 		{89}			
 , [Service] = 	{90}			
 , [Full_N] = 	{91}			
 , [Abs_2_Mor] = 	{92}			
 , [K_Inc_Work] = {93}			
 , [K_Jobran] = 	{94}			
 , [Counter1] = 	{95}			
 , [Counter2] = 	{96}			
 , [Counter3] = 	{97}			
 , [Counter4] = 	{98}			
 , [Counter5] = 	{99}			
 , [Counter6] = 	{100}			
 , [Counter7] = 	{101}			
 , [Counter8] = 	{102}			
 , [Counter9] = 	{103}			
 , [Timer1] = 	{104}			
 , [Timer2] = 	{105}			
 , [Timer3] = 	{106}			
 , [Timer4] = 	{107}			
 , [Timer5] = 	{108}			
 , [Timer6] = 	{109}			
 , [Timer7] = 	{110}			
 , [Timer8] = 	{111}			
 , [Timer9] = 	{112}			
 , [R_Not_Emp] = 	{113}			
 , [R_Mandeh] =	{114}			
 , [Sec_No] = 	{115}			
 , [Grp_No] =		{116}			
 , [Breakfast] = 	{117}			
 , [Prev_Ez] = 	{118}			
 , [Prev_Ez2] =	{119}			
 , [After_Ez] =	{120}			
 , [After_Ez2] = 	{121}			
 , [Ezafe_J] = 	{122}			
 , [Abs2Null] =	{123}			
 , [Mor2Null] = 	{124}			
 , [Ezafeh2Null] ={125}			
 , [ShiftHozoor] ={126}			
 , [EzHozoor] = 	{127}			
 , [DelayFloatingTime] = 	{128}	
 , [HurryFloatingTime] = 	{129}	
 , [NofRamezan] = {130}			
 , [NightHozoor] ={131}			
 , [DayHozoor] = 	{132}			
 , [NightMMS] =	{133}			
 , [DayMMS] = 	{134}			
 , [TatilHozoor] = {135}			
 , [MorDayHozoor] ={136}			
 , [MamDayHozoor] ={137}			
 , [ShiftMMS] =	{138}			
 , [EzMMS] = 		{139}			
 , [Exit_Time] = 	{140}			
 , [R2T_Abs] = 	{141}			
 , [R2T_Nakhales] = 	{142}		
 , [Mandeh] =	{143}				
 , [R_Adi] = 	{144}				
 , [R_Holiday_W] = {145}			
 , [R_Shabkari] = {146}			
 , [R_Nowbat] = {147}				
 , [EzafeN] = {148}				
 , [Sum_Ezafe] = {149}			
 , [R_Bim1To30] = {150}			
 , [R_Za1To30] = {151}			
 , [MovajahDelay] = {152}			
 , [Ez2Terms] = {153}				
 , [Khales] = {154}				
   WHERE [Emp_No] = 	{155}				
		AND [Year] = 	{156}			
		AND [Month] = 	{157}			";
        
        /// <summary>
        /// The delete statement.
        /// </summary>
        protected const String CommandDelete = @" DELETE FROM		[dbo].[Karkerd]
 WHERE [Emp_No]= {0}
		AND [Year]= {1}
		AND [Month]= {2}";

		/// <summary>
        /// The update day status statement.
        /// </summary>
		protected const String CommandUpdateDayStatus =
@"	UPDATE  		[dbo].[Karkerd] SET 
				{0}										
   WHERE [Emp_No] = 	{1}				
		AND [Year] = 	{2}			
		AND [Month] = 	{3}			";

		/// <summary>
		/// The karkard summary sql.
		/// </summary>
		protected const String KarkardSummaryCommand =
@"	SELECT	
		CAST({0}.{1} AS BIGINT)				AS GroupingFiled	
		, pt.[Year]							AS [Year]			
		, pt.[Month]						AS [Month]			
		, SUM(dbo.Time2Min(pt.[Hozoor]))	AS Hozoor			
		, SUM(dbo.Time2Min(pt.[Karkard]))	AS Karkard			
		, SUM(dbo.Time2Min(pt.[S_Mam]))		AS S_Mam			
		, SUM(dbo.Time2Min(pt.[S_Mor]))		AS S_Mor			
		, SUM(pt.[R_Mam])					AS R_Mam			
		, SUM(pt.[R_Mor])					AS R_Mor			
	 FROM 	[Karkard] pt										
				INNER JOIN Employee e	ON pt.Emp_No = e.Emp_No	
				INNER JOIN Sections  s	ON e.Sec_No = s.Sec_No	
	 WHERE														
			pt.Emp_No IN ({2})									
			AND  pt.[Year] * 100 + pt.[Month] >= {3}			
			AND  pt.[Year] * 100 + pt.[Month] <= {4}			
	 GROUP BY													
		{0}.{1}													
		, pt.[Year]												
		, pt.[Month]											";

		/// <summary>
		/// The select day status statement.
		/// </summary>
		protected const String CommandSelectDayStatus = @" SELECT		
   [Emp_No] AS Emp_No
 , [Pers_No] AS Pers_No
 , [Year] AS Year
 , [Month] AS Month
 , [D1] AS D1
 , [D2] AS D2
 , [D3] AS D3
 , [D4] AS D4
 , [D5] AS D5
 , [D6] AS D6
 , [D7] AS D7
 , [D8] AS D8
 , [D9] AS D9
 , [D10] AS D10
 , [D11] AS D11
 , [D12] AS D12
 , [D13] AS D13
 , [D14] AS D14
 , [D15] AS D15
 , [D16] AS D16
 , [D17] AS D17
 , [D18] AS D18
 , [D19] AS D19
 , [D20] AS D20
 , [D21] AS D21
 , [D22] AS D22
 , [D23] AS D23
 , [D24] AS D24
 , [D25] AS D25
 , [D26] AS D26
 , [D27] AS D27
 , [D28] AS D28
 , [D29] AS D29
 , [D30] AS D30
 , [D31] AS D31
	FROM [dbo].[Karkerd] AS kk
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";

		/// <summary>
		/// The select day status with paging statement.
		/// </summary>
		protected const String CommandSelectDayStatusWithPaging = @" SELECT 		
   tmp.[Emp_No] AS Emp_No
 , tmp.[Pers_No] AS Pers_No
 , tmp.[Year] AS Year
 , tmp.[Month] AS Month
 , tmp.[D1] AS D1
 , tmp.[D2] AS D2
 , tmp.[D3] AS D3
 , tmp.[D4] AS D4
 , tmp.[D5] AS D5
 , tmp.[D6] AS D6
 , tmp.[D7] AS D7
 , tmp.[D8] AS D8
 , tmp.[D9] AS D9
 , tmp.[D10] AS D10
 , tmp.[D11] AS D11
 , tmp.[D12] AS D12
 , tmp.[D13] AS D13
 , tmp.[D14] AS D14
 , tmp.[D15] AS D15
 , tmp.[D16] AS D16
 , tmp.[D17] AS D17
 , tmp.[D18] AS D18
 , tmp.[D19] AS D19
 , tmp.[D20] AS D20
 , tmp.[D21] AS D21
 , tmp.[D22] AS D22
 , tmp.[D23] AS D23
 , tmp.[D24] AS D24
 , tmp.[D25] AS D25
 , tmp.[D26] AS D26
 , tmp.[D27] AS D27
 , tmp.[D28] AS D28
 , tmp.[D29] AS D29
 , tmp.[D30] AS D30
 , tmp.[D31] AS D31
  FROM			
 		(			
 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  
 ,[Emp_No] AS Emp_No
 ,[Pers_No] AS Pers_No
 ,[Year] AS Year
 ,[Month] AS Month
 ,[D1] AS D1
 ,[D2] AS D2
 ,[D3] AS D3
 ,[D4] AS D4
 ,[D5] AS D5
 ,[D6] AS D6
 ,[D7] AS D7
 ,[D8] AS D8
 ,[D9] AS D9
 ,[D10] AS D10
 ,[D11] AS D11
 ,[D12] AS D12
 ,[D13] AS D13
 ,[D14] AS D14
 ,[D15] AS D15
 ,[D16] AS D16
 ,[D17] AS D17
 ,[D18] AS D18
 ,[D19] AS D19
 ,[D20] AS D20
 ,[D21] AS D21
 ,[D22] AS D22
 ,[D23] AS D23
 ,[D24] AS D24
 ,[D25] AS D25
 ,[D26] AS D26
 ,[D27] AS D27
 ,[D28] AS D28
 ,[D29] AS D29
 ,[D30] AS D30
 ,[D31] AS D31
 			FROM [dbo].[Karkerd] AS kk
 			WHERE  1 = 1			
 			{0}	-- Search			
 		) tmp						
  {2}	-- Paging					";

		/// <summary>
		/// The namad payment procedure command.
		/// </summary>
		protected const String CommandProcedureNamadPayment = "dalnoro_pay_NamadPayment";

        /// <summary>
        /// The KarkardSelectByKey command procedure command.
        /// </summary>
        protected const String CommandProcedureKarkardSelectByKey = "dalnoro_kk_SelectByKey";


        /// <summary>
        /// Initializes a new instance of the <see cref="KarkardBaseRepository"/> class.
        /// </summary>
        /// <param name="connectionFactory">
        /// The connection factory.
        /// </param>
        protected KarkardBaseRepository(IConnectionFactory connectionFactory)
            : base()
        {
            // The factory is stored as given and is not checked for null here. A null factory only
            // shows up later, when a derived repository tries to open a connection.
            _connectionFactory = connectionFactory;
        }

        #region implementations
        /// <summary>
        /// Builds the search fragment that goes into the {0} slot of the select, count and paging
        /// templates. Each condition it adds starts with " AND ". This is so it can follow the
        /// "WHERE 1 = 1" in those templates directly, whether no condition is added or all of them
        /// are. The alias must match the table alias of the template the fragment is placed in, and
        /// those templates use "kk". Another alias would point at a name that does not exist in
        /// that query. The conditions are joined with AND only, so a row must pass every filter
        /// that is set.
        /// </summary>
        internal static string BuildFilterClause(KarkardFilter filter, string Alias)
        {
            // The fragment starts empty. If no filter value is set, the method returns an empty
            // string, the template keeps only "WHERE 1 = 1", and every row of the table matches.
            var whereClause = new StringBuilder();

            // A null filter is treated as "no conditions", not as an error. This returns the empty
            // fragment, so callers can pass null to list or count every record.
            if (filter != null)
            {
                // The Ids condition is added only when the collection has items. Writing "IN" over
                // an empty list would not be valid SQL. Skipping it means an empty Ids list
                // filters nothing, rather than matching nothing.
                if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.Ids))
                {
                    // The values are not written into the text. The fragment refers to a parameter
                    // named "@Ids", so the caller must pass a parameter object with a member named
                    // Ids holding the same collection. Dapper expands an enumerable parameter used
                    // after IN into a list of single parameters. That is why there are no brackets
                    // around @Ids here. Renaming either side alone breaks the query when it runs.
                    whereClause.Append(" AND " + Alias + ".[Id] IN  @Ids");
                }
                // Employee numbers are handled differently from Ids. They are joined into the SQL
                // text itself, so no matching parameter is needed for them. As with Ids, an empty
                // or missing collection adds no condition and does not limit the result.
                if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.EmployeeNumbers))
                {
                    // Each employee number is turned into text with its default ToString and
                    // joined with ", ". For example, employee numbers 12, 7 and 30 give "12, 7,
                    // 30". Duplicates are kept as they are. That does not change the result of the
                    // IN test.
                    String Ids = String.Join(", ", filter.EmployeeNumbers.Select(x => x.ToString()));
                    // The joined list goes between literal brackets, for example " AND kk.[Emp_No]
                    // IN  ( 12, 7, 30 )". Because the values are part of the text, each different
                    // set of employees produces a different SQL string.
                    whereClause.Append(" AND " + Alias + ".[Emp_No] IN  ( " + Ids + " )");
                }
				// Year and month are compared as one number, year * 100 + month. This lets a range
				// cross a year boundary with a single comparison. For example, year 1401, month 11
				// gives 140111, and year 1402, month 2 gives 140202. The range from 140111 to
				// 140202 then includes months 11 and 12 of 1401 and months 1 and 2 of 1402. The
				// caller must give the bound in this same form, four-digit year then two-digit
				// month. A bound given as only a year, or with the month first, compares against
				// the wrong scale.
				if (filter.YearMonthFrom != null)
				{
					// The lower bound is inclusive and is written into the text as its string
					// form. A null bound adds no condition, so only the upper bound, or nothing,
					// limits the range.
					whereClause.Append(" AND " + Alias + ".[Year] * 100 + " + Alias + ".[Month] >= " + filter.YearMonthFrom);
				}
				// The upper bound is checked separately from the lower one. Either bound can be
				// set alone, which gives an open-ended range on the other side. If the lower bound
				// is greater than the upper bound, both conditions are still written, and no row
				// can satisfy both.
				if (filter.YearMonthTo != null)
				{
					// The upper bound is also inclusive. For example, an upper bound of 140212
					// keeps month 12 of 1402 and drops month 1 of 1403 (140301). The summary query
					// uses the same year * 100 + month form for its range slots, so bounds built
					// for one can be used for the other.
					whereClause.Append(" AND " + Alias + ".[Year] * 100 + " + Alias + ".[Month] <= " + filter.YearMonthTo);
				}
            }

            // The result is either empty or a series of " AND ..." conditions, never a full WHERE
            // clause. It must be placed after an existing WHERE condition, as the templates do
            // with "WHERE 1 = 1".
            return whereClause.ToString();
        }
        #endregion
    }
}
