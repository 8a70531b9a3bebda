/*
 * Supplies the shared SQL text, column names and helpers that ParamFileMonthly repositories use to
 * read and write rows of [dbo].[ParamFileMonthly], each keyed by BranchCode, Year and Month. A
 * list read fills the {0} slot of CommandSelect with conditions such as those BuildFilterCondition
 * returns, and fills the {1} slot with an ORDER BY clause, for which SortColumnMap supplies the
 * bracketed column. CommandSelectWithNearest instead takes @BranchCode, @Year and @Month and
 * returns the latest row at or before that month. A new record passes through AddInsertParameters
 * before CommandInsert runs, and CommandUpdate finds its row by branch, year and month. The static
 * members are built once and shared by all instances, and the only instance field here is the
 * connection factory.
 */
namespace Dalnoro.Data.Repositories
{
    using Dapper;
    using Dalnoro.Common;
    using Dalnoro.Data.Assets;
    using Dalnoro.ServiceShared.Dto.Dalnoro;
    using Dalnoro.SharedConcepts.FilterDefinition;
    using MD.PersianDateTime;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// Base for the ParamFileMonthly repositories. It holds the column names, the select items, the
    /// SQL text for select, nearest-month, insert and update, a sort-column map, the filter-to-SQL
    /// builder, and the step that prepares a new record before insert. Each row holds the settings
    /// of one branch for one year and month. Derived classes run the statements through the
    /// connection factory.
    /// </summary>
    public abstract class ParamFileMonthlyBaseRepository
    {
        /// <summary>
        /// The field is readonly, so the constructor fixes it and nothing can swap it afterwards.
        /// It is the only per-instance state this base class holds, so every statement a derived
        /// class runs goes through this one factory.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;

        #region SortExpression Dictionary

        /// <summary>
        /// Maps each sort option to a bracketed column name. This limits the ORDER BY text to these
        /// three columns and keeps user text out of it. A sort value that is not in the map will
        /// throw KeyNotFoundException when looked up by index.
        /// </summary>
        internal static readonly Dictionary<ParamFileMonthlySortEnumeration, string> SortColumnMap;

        /// <summary>
        /// The map is built once, when the type is first used. Dictionary.Add throws on a duplicate
        /// key, so listing the same sort value twice makes the type fail to load.
        /// </summary>
        static ParamFileMonthlyBaseRepository()
        {
            // The map is filled in a local and handed to SortColumnMap only after all three
            // entries are in. The enum is the key, so each sort value maps to exactly one column
            // text.
            var dic = new Dictionary<ParamFileMonthlySortEnumeration, string>();
            // Each value is bracketed, the same way the SQL text here quotes identifiers, so it
            // can go straight after ORDER BY. The values carry no pfm. prefix, and a bare name
            // still resolves because CommandSelect has a single table in FROM.
            dic.Add(ParamFileMonthlySortEnumeration.Id, "[Id]");
            // Sorting on Year alone sets no order for months within a year.
            // CommandSelectWithNearest does not use this map; it orders on Year DESC and then
            // Month DESC so that the latest month comes first.
            dic.Add(ParamFileMonthlySortEnumeration.Year, "[Year]");
            // Month alone orders rows across years by month number only. For example, 1401/03 and
            // 1402/03 sit next to each other, ahead of 1401/04. Calendar order needs Year first
            // and then Month.
            dic.Add(ParamFileMonthlySortEnumeration.Month, "[Month]");
            // After this assignment no code here changes the map. The readonly field keeps the
            // reference fixed, but the dictionary itself is a normal Dictionary that code with
            // internal access could still change.
            SortColumnMap = dic;
        }

        #endregion

        #region Fields
        /// <summary>
        /// Raw column names of the ParamFileMonthly table. They must match the bracketed names in
        /// the SQL text and the model properties that Dapper binds. Renaming one in only one place
        /// breaks the mapping of that column.
        /// </summary>
        internal const string IdColumn = "Id";
        /// <summary>
        /// Year and Month, together with BranchCode, pick out one row. CommandUpdate matches on all
        /// three and never sets Year or Month. CommandSelectWithNearest filters on BranchCode and
        /// compares Year and Month against the request.
        /// </summary>
        internal const string YearColumn = "Year";
        /// <summary>
        /// BuildFilterCondition packs Month with Year as Year * 100 + Month in every month bound it
        /// writes. For example, Year 1402 and Month 7 become 140207.
        /// </summary>
        internal const string MonthColumn = "Month";
        /// <summary>
        /// These strings are the exact database names, underscores and spelling included, such as
        /// Morning_S and Afternon_S. The bracketed SQL text and the model properties use the same
        /// characters, so any change has to be made in every place at once.
        /// </summary>
        internal const string MorningSColumn = "Morning_S";
        internal const string AfternonSColumn = "Afternon_S";
        internal const string NightSColumn = "Night_S";
        internal const string DecMorColumn = "Dec_Mor";
        /// <summary>
        /// Pw_Path, ComputerName and ComputerConnectToDevice are the three properties whose values
        /// AddInsertParameters rewrites with PersianCharsToUnicode before an insert.
        /// </summary>
        internal const string PwPathColumn = "Pw_Path";
        internal const string AutoCardexColumn = "AutoCardex";
        internal const string BimMorAutoIncColumn = "BimMorAutoInc";
        internal const string ZayemanMorAutoIncColumn = "ZayemanMorAutoInc";
        internal const string JanbazHolColumn = "Janbaz_Hol";
        internal const string PeldaviaShabkaColumn = "Peldavia_Shabka";
        internal const string Sh3ShabkaColumn = "Sh3_Shabka";
        internal const string MorWorkTypeColumn = "MorWorkType";
        internal const string MissionWorkTypeColumn = "MissionWorkType";
        internal const string MinAbs2RColumn = "Min_Abs2R";
        internal const string MinMor2RColumn = "Min_Mor2R";
        internal const string Abs2REzColumn = "Abs2R_Ez";
        internal const string MorDebtColumn = "Mor_Debt";
        /// <summary>
        /// Lunch_Time, Diner_Time and BreakFast_Time are separate columns from Lunch_S, Lunch_E,
        /// Diner_S, Diner_E, Breakfast_S and Breakfast_E further down. Every list in this class
        /// carries all of them on their own lines, and nothing here derives one from another.
        /// </summary>
        internal const string LunchTimeColumn = "Lunch_Time";
        internal const string DinerTimeColumn = "Diner_Time";
        internal const string BreakFastTimeColumn = "BreakFast_Time";
        internal const string FardAbsntColumn = "Fard_Absnt";
        internal const string FardAbsTColumn = "Fard_Abs_T";
        internal const string FardAbsntPartTimeColumn = "Fard_AbsntPartTime";
        internal const string NowbatNeedColumn = "Nowbat_Need";
        internal const string MinNbtShColumn = "Min_Nbt_Sh";
        internal const string PeldaviaHaftColumn = "Peldavia_Haft";
        internal const string PeldaviaMorsColumn = "Peldavia_Mors";
        internal const string PeldaviaBhColumn = "Peldavia_Bh";
        internal const string PeldaviaDifColumn = "Peldavia_Dif";
        internal const string PeldaviaAbsColumn = "Peldavia_Abs";
        internal const string PeldaviaSAbsColumn = "Peldavia_S_Abs";
        internal const string PeldaviaBimColumn = "Peldavia_Bim";
        internal const string PeldaviaSMorColumn = "Peldavia_S_Mor";
        internal const string PeldaviaSBhColumn = "Peldavia_S_Bh";
        internal const string PeldaviaZaColumn = "Peldavia_Za";
        internal const string PeldaviaEsteColumn = "Peldavia_Este";
        internal const string MinShabkarColumn = "MinShabkar";
        internal const string MaxShabkarColumn = "MaxShabkar";
        internal const string DayProcColumn = "DayProc";
        internal const string MonthProcColumn = "MonthProc";
        internal const string InProcColumn = "InProc";
        internal const string OutProcColumn = "OutProc";
        internal const string TimeServiceColumn = "Time_Service";
        internal const string NofServiceColumn = "Nof_Service";
        internal const string ComputerNameColumn = "ComputerName";
        internal const string ComputerConnectToDeviceColumn = "ComputerConnectToDevice";
        internal const string FCDelayColumn = "F_C_Delay";
        internal const string AbsSMorColumn = "Abs_S_Mor";
        internal const string MorAdiKColumn = "Mor_Adi_K";
        internal const string BackupOnServerColumn = "BackupOnServer";
        internal const string RelationDataBaseColumn = "RelationDataBase";
        /// <summary>
        /// Branch_MP is a different column from BranchCode. It is read, inserted and updated like
        /// any setting. Only BranchCode takes part in the row key used by CommandUpdate and
        /// CommandSelectWithNearest, and in the BranchCodes filter.
        /// </summary>
        internal const string BranchMPColumn = "Branch_MP";
        internal const string IncWorkColumn = "Inc_Work";
        internal const string MonthAbsJobranColumn = "MonthAbsJobran";
        internal const string MonthAbsJobranTypeColumn = "MonthAbsJobranType";
        internal const string DailyDelayJobranColumn = "DailyDelayJobran";
        internal const string DailyDelayJobranTypeColumn = "DailyDelayJobranType";
        internal const string NegaMorColumn = "Nega_Mor";
        internal const string BreakfastSColumn = "Breakfast_S";
        internal const string BreakfastEColumn = "Breakfast_E";
        internal const string LunchSColumn = "Lunch_S";
        internal const string LunchEColumn = "Lunch_E";
        internal const string DinerSColumn = "Diner_S";
        internal const string DinerEColumn = "Diner_E";
        internal const string MaxHolidayWColumn = "MaxHolidayW";
        internal const string MaxEzafe1Column = "Max_Ezafe1";
        internal const string MaxMoShaColumn = "Max_Mo_Sha";
        internal const string MinEzafe1Column = "Min_Ezafe1";
        internal const string PrevMinEzColumn = "Prev_Min_Ez";
        internal const string BainEstehColumn = "Bain_Esteh";
        internal const string BainBimColumn = "Bain_Bim";
        internal const string BainBhColumn = "Bain_Bh";
        internal const string BainGhColumn = "Bain_Gh";
        internal const string AfterGhColumn = "After_Gh";
        internal const string MaxHolidOverColumn = "MaxHolidOver";
        internal const string MinHolidOverColumn = "MinHolidOver";
        internal const string HSTimeColumn = "H_S_Time";
        internal const string HETimeColumn = "H_E_Time";
        internal const string HSTimeRzColumn = "H_S_TimeRz";
        internal const string HETimeRzColumn = "H_E_TimeRz";
        internal const string HolidayMissionTimeColumn = "HolidayMissionTime";
        internal const string RasmiMissionOvertimeColumn = "RasmiMissionOvertime";
        internal const string HolidayOtherMorTimeColumn = "HolidayOtherMorTime";
        internal const string MorSHolidayWColumn = "Mor_S_HolidayW";
        internal const string OneCardAbsTypeColumn = "OneCardAbsType";
        internal const string RestingEzIsValidColumn = "RestingEzIsValid";
        internal const string RestingMorIsValidColumn = "RestingMorIsValid";
        /// <summary>
        /// InvalidMonthToEdit is stored and returned like any other value. Nothing in this class
        /// reads it, and CommandUpdate does not check it before changing a month.
        /// </summary>
        internal const string InvalidMonthToEditColumn = "InvalidMonthToEdit";
        internal const string ServiceAssianmentColumn = "ServiceAssianment";
        internal const string GetMazadDayColumn = "GetMazadDay";
        internal const string HolidayOffOvertimeColumn = "HolidayOffOvertime";
        internal const string HolidayMissionOverTimeColumn = "HolidayMissionOverTime";
        internal const string HolidayWTypeColumn = "HolidayW_Type";
        /// <summary>
        /// The Day...Rounding and Month...Rounding columns come in matching pairs with the same
        /// middle part, seven of each: Ez, Abs, ShabKari, Mor, Mam, HolidayWorking and Delay.
        /// KarkerdRounding and NowbatRounding follow them. To this class they are plain values with
        /// no rounding logic.
        /// </summary>
        internal const string DayEzRoundingColumn = "DayEzRounding";
        internal const string DayAbsRoundingColumn = "DayAbsRounding";
        internal const string DayShabKariRoundingColumn = "DayShabKariRounding";
        internal const string DayMorRoundingColumn = "DayMorRounding";
        internal const string DayMamRoundingColumn = "DayMamRounding";
        internal const string DayHolidayWorkingRoundingColumn = "DayHolidayWorkingRounding";
        internal const string DayDelayRoundingColumn = "DayDelayRounding";
        internal const string MonthEzRoundingColumn = "MonthEzRounding";
        internal const string MonthAbsRoundingColumn = "MonthAbsRounding";
        internal const string MonthShabKariRoundingColumn = "MonthShabKariRounding";
        internal const string MonthMorRoundingColumn = "MonthMorRounding";
        internal const string MonthMamRoundingColumn = "MonthMamRounding";
        internal const string MonthHolidayWorkingRoundingColumn = "MonthHolidayWorkingRounding";
        internal const string MonthDelayRoundingColumn = "MonthDelayRounding";
        internal const string KarkerdRoundingColumn = "KarkerdRounding";
        internal const string NowbatRoundingColumn = "NowbatRounding";
        /// <summary>
        /// BreakfastFromEz, LunchFromEz and DinnerFromEz, then the three FromMor columns, are
        /// stored as given. Nothing here ties them to the meal start and end columns above.
        /// </summary>
        internal const string BreakfastFromEzColumn = "BreakfastFromEz";
        internal const string LunchFromEzColumn = "LunchFromEz";
        internal const string DinnerFromEzColumn = "DinnerFromEz";
        internal const string BreakfastFromMorColumn = "BreakfastFromMor";
        internal const string LunchFromMorColumn = "LunchFromMor";
        internal const string DinnerFromMorColumn = "DinnerFromMor";
        internal const string HospitalProductivityColumn = "HospitalProductivity";
        internal const string HpKasrColumn = "HpKasr";
        internal const string DailyOverTypeColumn = "DailyOverType";
        internal const string DailyOverShowTypeColumn = "DailyOverShowType";
        internal const string SMamOverColumn = "SMamOver";
        internal const string HolidayWInHolidayColumn = "HolidayW_InHoliday";
        internal const string MorKasrViaAbsColumn = "MorKasrViaAbs";
        internal const string BranchCodeColumn = "BranchCode";
        internal const string OversActionColumn = "OversAction";
        internal const string EzJobranWithNegaMorColumn = "EzJobranWithNegaMor";
        /// <summary>
        /// OverTimeActive is last in the constants, the select items, both select statements, the
        /// insert column and value lists, and the update SET list. Because every list keeps one
        /// order, the lists can be compared line by line when a column is added.
        /// </summary>
        internal const string OverTimeActiveColumn = "OverTimeActive";
        #endregion

        #region SelectItems
        /// <summary>
        /// Each select item aliases a column to its own name. That keeps the result column names
        /// equal to the property names Dapper fills.
        /// </summary>
        internal const string IdSelectItem = "[Id] AS Id";
        /// <summary>
        /// Each item's text also appears inline in CommandSelect and CommandSelectWithNearest.
        /// Those statements spell the items out instead of joining these constants, so an edit to
        /// one copy has to be repeated in the other two.
        /// </summary>
        internal const string YearSelectItem = "[Year] AS Year";
        internal const string MonthSelectItem = "[Month] AS Month";
        internal const string MorningSSelectItem = "[Morning_S] AS Morning_S";
        internal const string AfternonSSelectItem = "[Afternon_S] AS Afternon_S";
        internal const string NightSSelectItem = "[Night_S] AS Night_S";
        internal const string DecMorSelectItem = "[Dec_Mor] AS Dec_Mor";
        internal const string PwPathSelectItem = "[Pw_Path] AS Pw_Path";
        internal const string AutoCardexSelectItem = "[AutoCardex] AS AutoCardex";
        internal const string BimMorAutoIncSelectItem = "[BimMorAutoInc] AS BimMorAutoInc";
        internal const string ZayemanMorAutoIncSelectItem = "[ZayemanMorAutoInc] AS ZayemanMorAutoInc";
        internal const string JanbazHolSelectItem = "[Janbaz_Hol] AS Janbaz_Hol";
        internal const string PeldaviaShabkaSelectItem = "[Peldavia_Shabka] AS Peldavia_Shabka";
        internal const string Sh3ShabkaSelectItem = "[Sh3_Shabka] AS Sh3_Shabka";
        internal const string MorWorkTypeSelectItem = "[MorWorkType] AS MorWorkType";
        internal const string MissionWorkTypeSelectItem = "[MissionWorkType] AS MissionWorkType";
        internal const string MinAbs2RSelectItem = "[Min_Abs2R] AS Min_Abs2R";
        internal const string MinMor2RSelectItem = "[Min_Mor2R] AS Min_Mor2R";
        internal const string Abs2REzSelectItem = "[Abs2R_Ez] AS Abs2R_Ez";
        internal const string MorDebtSelectItem = "[Mor_Debt] AS Mor_Debt";
        internal const string LunchTimeSelectItem = "[Lunch_Time] AS Lunch_Time";
        internal const string DinerTimeSelectItem = "[Diner_Time] AS Diner_Time";
        internal const string BreakFastTimeSelectItem = "[BreakFast_Time] AS BreakFast_Time";
        internal const string FardAbsntSelectItem = "[Fard_Absnt] AS Fard_Absnt";
        internal const string FardAbsTSelectItem = "[Fard_Abs_T] AS Fard_Abs_T";
        internal const string FardAbsntPartTimeSelectItem = "[Fard_AbsntPartTime] AS Fard_AbsntPartTime";
        internal const string NowbatNeedSelectItem = "[Nowbat_Need] AS Nowbat_Need";
        internal const string MinNbtShSelectItem = "[Min_Nbt_Sh] AS Min_Nbt_Sh";
        internal const string PeldaviaHaftSelectItem = "[Peldavia_Haft] AS Peldavia_Haft";
        internal const string PeldaviaMorsSelectItem = "[Peldavia_Mors] AS Peldavia_Mors";
        internal const string PeldaviaBhSelectItem = "[Peldavia_Bh] AS Peldavia_Bh";
        internal const string PeldaviaDifSelectItem = "[Peldavia_Dif] AS Peldavia_Dif";
        internal const string PeldaviaAbsSelectItem = "[Peldavia_Abs] AS Peldavia_Abs";
        internal const string PeldaviaSAbsSelectItem = "[Peldavia_S_Abs] AS Peldavia_S_Abs";
        internal const string PeldaviaBimSelectItem = "[Peldavia_Bim] AS Peldavia_Bim";
        internal const string PeldaviaSMorSelectItem = "[Peldavia_S_Mor] AS Peldavia_S_Mor";
        internal const string PeldaviaSBhSelectItem = "[Peldavia_S_Bh] AS Peldavia_S_Bh";
        internal const string PeldaviaZaSelectItem = "[Peldavia_Za] AS Peldavia_Za";
        internal const string PeldaviaEsteSelectItem = "[Peldavia_Este] AS Peldavia_Este";
        internal const string MinShabkarSelectItem = "[MinShabkar] AS MinShabkar";
        internal const string MaxShabkarSelectItem = "[MaxShabkar] AS MaxShabkar";
        internal const string DayProcSelectItem = "[DayProc] AS DayProc";
        internal const string MonthProcSelectItem = "[MonthProc] AS MonthProc";
        internal const string InProcSelectItem = "[InProc] AS InProc";
        internal const string OutProcSelectItem = "[OutProc] AS OutProc";
        internal const string TimeServiceSelectItem = "[Time_Service] AS Time_Service";
        internal const string NofServiceSelectItem = "[Nof_Service] AS Nof_Service";
        internal const string ComputerNameSelectItem = "[ComputerName] AS ComputerName";
        internal const string ComputerConnectToDeviceSelectItem = "[ComputerConnectToDevice] AS ComputerConnectToDevice";
        internal const string FCDelaySelectItem = "[F_C_Delay] AS F_C_Delay";
        internal const string AbsSMorSelectItem = "[Abs_S_Mor] AS Abs_S_Mor";
        internal const string MorAdiKSelectItem = "[Mor_Adi_K] AS Mor_Adi_K";
        internal const string BackupOnServerSelectItem = "[BackupOnServer] AS BackupOnServer";
        internal const string RelationDataBaseSelectItem = "[RelationDataBase] AS RelationDataBase";
        internal const string BranchMPSelectItem = "[Branch_MP] AS Branch_MP";
        internal const string IncWorkSelectItem = "[Inc_Work] AS Inc_Work";
        internal const string MonthAbsJobranSelectItem = "[MonthAbsJobran] AS MonthAbsJobran";
        internal const string MonthAbsJobranTypeSelectItem = "[MonthAbsJobranType] AS MonthAbsJobranType";
        internal const string DailyDelayJobranSelectItem = "[DailyDelayJobran] AS DailyDelayJobran";
        internal const string DailyDelayJobranTypeSelectItem = "[DailyDelayJobranType] AS DailyDelayJobranType";
        internal const string NegaMorSelectItem = "[Nega_Mor] AS Nega_Mor";
        internal const string BreakfastSSelectItem = "[Breakfast_S] AS Breakfast_S";
        internal const string BreakfastESelectItem = "[Breakfast_E] AS Breakfast_E";
        internal const string LunchSSelectItem = "[Lunch_S] AS Lunch_S";
        internal const string LunchESelectItem = "[Lunch_E] AS Lunch_E";
        internal const string DinerSSelectItem = "[Diner_S] AS Diner_S";
        internal const string DinerESelectItem = "[Diner_E] AS Diner_E";
        internal const string MaxHolidayWSelectItem = "[MaxHolidayW] AS MaxHolidayW";
        internal const string MaxEzafe1SelectItem = "[Max_Ezafe1] AS Max_Ezafe1";
        internal const string MaxMoShaSelectItem = "[Max_Mo_Sha] AS Max_Mo_Sha";
        internal const string MinEzafe1SelectItem = "[Min_Ezafe1] AS Min_Ezafe1";
        internal const string PrevMinEzSelectItem = "[Prev_Min_Ez] AS Prev_Min_Ez";
        internal const string BainEstehSelectItem = "[Bain_Esteh] AS Bain_Esteh";
        internal const string BainBimSelectItem = "[Bain_Bim] AS Bain_Bim";
        internal const string BainBhSelectItem = "[Bain_Bh] AS Bain_Bh";
        internal const string BainGhSelectItem = "[Bain_Gh] AS Bain_Gh";
        internal const string AfterGhSelectItem = "[After_Gh] AS After_Gh";
        internal const string MaxHolidOverSelectItem = "[MaxHolidOver] AS MaxHolidOver";
        internal const string MinHolidOverSelectItem = "[MinHolidOver] AS MinHolidOver";
        internal const string HSTimeSelectItem = "[H_S_Time] AS H_S_Time";
        internal const string HETimeSelectItem = "[H_E_Time] AS H_E_Time";
        internal const string HSTimeRzSelectItem = "[H_S_TimeRz] AS H_S_TimeRz";
        internal const string HETimeRzSelectItem = "[H_E_TimeRz] AS H_E_TimeRz";
        internal const string HolidayMissionTimeSelectItem = "[HolidayMissionTime] AS HolidayMissionTime";
        internal const string RasmiMissionOvertimeSelectItem = "[RasmiMissionOvertime] AS RasmiMissionOvertime";
        internal const string HolidayOtherMorTimeSelectItem = "[HolidayOtherMorTime] AS HolidayOtherMorTime";
        internal const string MorSHolidayWSelectItem = "[Mor_S_HolidayW] AS Mor_S_HolidayW";
        internal const string OneCardAbsTypeSelectItem = "[OneCardAbsType] AS OneCardAbsType";
        internal const string RestingEzIsValidSelectItem = "[RestingEzIsValid] AS RestingEzIsValid";
        internal const string RestingMorIsValidSelectItem = "[RestingMorIsValid] AS RestingMorIsValid";
        internal const string InvalidMonthToEditSelectItem = "[InvalidMonthToEdit] AS InvalidMonthToEdit";
        internal const string ServiceAssianmentSelectItem = "[ServiceAssianment] AS ServiceAssianment";
        internal const string GetMazadDaySelectItem = "[GetMazadDay] AS GetMazadDay";
        internal const string HolidayOffOvertimeSelectItem = "[HolidayOffOvertime] AS HolidayOffOvertime";
        internal const string HolidayMissionOverTimeSelectItem = "[HolidayMissionOverTime] AS HolidayMissionOverTime";
        internal const string HolidayWTypeSelectItem = "[HolidayW_Type] AS HolidayW_Type";
        internal const string DayEzRoundingSelectItem = "[DayEzRounding] AS DayEzRounding";
        internal const string DayAbsRoundingSelectItem = "[DayAbsRounding] AS DayAbsRounding";
        internal const string DayShabKariRoundingSelectItem = "[DayShabKariRounding] AS DayShabKariRounding";
        internal const string DayMorRoundingSelectItem = "[DayMorRounding] AS DayMorRounding";
        internal const string DayMamRoundingSelectItem = "[DayMamRounding] AS DayMamRounding";
        internal const string DayHolidayWorkingRoundingSelectItem = "[DayHolidayWorkingRounding] AS DayHolidayWorkingRounding";
        internal const string DayDelayRoundingSelectItem = "[DayDelayRounding] AS DayDelayRounding";
        internal const string MonthEzRoundingSelectItem = "[MonthEzRounding] AS MonthEzRounding";
        internal const string MonthAbsRoundingSelectItem = "[MonthAbsRounding] AS MonthAbsRounding";
        internal const string MonthShabKariRoundingSelectItem = "[MonthShabKariRounding] AS MonthShabKariRounding";
        internal const string MonthMorRoundingSelectItem = "[MonthMorRounding] AS MonthMorRounding";
        internal const string MonthMamRoundingSelectItem = "[MonthMamRounding] AS MonthMamRounding";
        internal const string MonthHolidayWorkingRoundingSelectItem = "[MonthHolidayWorkingRounding] AS MonthHolidayWorkingRounding";
        internal const string MonthDelayRoundingSelectItem = "[MonthDelayRounding] AS MonthDelayRounding";
        internal const string KarkerdRoundingSelectItem = "[KarkerdRounding] AS KarkerdRounding";
        internal const string NowbatRoundingSelectItem = "[NowbatRounding] AS NowbatRounding";
        internal const string BreakfastFromEzSelectItem = "[BreakfastFromEz] AS BreakfastFromEz";
        internal const string LunchFromEzSelectItem = "[LunchFromEz] AS LunchFromEz";
        internal const string DinnerFromEzSelectItem = "[DinnerFromEz] AS DinnerFromEz";
        internal const string BreakfastFromMorSelectItem = "[BreakfastFromMor] AS BreakfastFromMor";
        internal const string LunchFromMorSelectItem = "[LunchFromMor] AS LunchFromMor";
        internal const string DinnerFromMorSelectItem = "[DinnerFromMor] AS DinnerFromMor";
        internal const string HospitalProductivitySelectItem = "[HospitalProductivity] AS HospitalProductivity";
        internal const string HpKasrSelectItem = "[HpKasr] AS HpKasr";
        internal const string DailyOverTypeSelectItem = "[DailyOverType] AS DailyOverType";
        internal const string DailyOverShowTypeSelectItem = "[DailyOverShowType] AS DailyOverShowType";
        internal const string SMamOverSelectItem = "[SMamOver] AS SMamOver";
        internal const string HolidayWInHolidaySelectItem = "[HolidayW_InHoliday] AS HolidayW_InHoliday";
        internal const string MorKasrViaAbsSelectItem = "[MorKasrViaAbs] AS MorKasrViaAbs";
        /// <summary>
        /// This item has no pfm. prefix, while BuildFilterCondition writes pfm.[BranchCode]. Both
        /// refer to the same column because FROM has only the one table, aliased pfm.
        /// </summary>
        internal const string BranchCodeSelectItem = "[BranchCode] AS BranchCode";
        internal const string OversActionSelectItem = "[OversAction] AS OversAction";
        internal const string EzJobranWithNegaMorSelectItem = "[EzJobranWithNegaMor] AS EzJobranWithNegaMor";
        /// <summary>
        /// This is the last select item. Both select statements end their column lists with the
        /// same text, just before FROM.
        /// </summary>
        internal const string OverTimeActiveSelectItem = "[OverTimeActive] AS OverTimeActive";
        #endregion

        #region AnonymousObject
        /// <summary>
        /// Builds the extra WHERE conditions for CommandSelect. Each condition starts with " AND ",
        /// so the result can follow "WHERE 1 = 1" directly. A null filter, or a filter with nothing
        /// set, gives an empty string, which means no filtering. preFix is placed before each
        /// column name and must match the table alias used in the query; CommandSelect uses pfm.
        /// Only the Id and BranchCode conditions use parameters. The date and year bounds are
        /// written into the SQL text as integer literals.
        /// </summary>
        internal static string BuildFilterCondition(ParamFileMonthlyFilter filter, string preFix)
        {
            // Conditions are appended in a fixed order: Ids, BranchCodes, DateFrom, DateTo,
            // YearMonthFrom, YearMonthTo. They are all joined with AND, so each field that is set
            // narrows the result further, and bounds that do not overlap leave no rows.
            StringBuilder sb = new StringBuilder();
            // Each field below is tested on its own, so any mix of set and unset fields is
            // allowed. For example, a filter with only DateTo set yields one clause of the form
            // AND pfm.[Year] * 100 + pfm.[Month] <= n.
            if (filter != null)
            {
                // The SQL refers to @Ids, not @Id. The caller must bind filter.Id under the name
                // Ids. Dapper expands "IN @Ids" into a parenthesised list of values. An empty or
                // null collection adds no condition at all, so it does not produce an empty IN
                // list.
                if (filter.Ids.IsCollectionNotNullOrEmpty())
                    sb.Append(" AND " + preFix + ".[Id] IN  @Ids");
                // The BranchCodes collection must be passed to the query as the parameter
                // BranchCodes. Dapper expands it into the IN list in the same way as the Ids.
                if (filter.BranchCodes.IsCollectionNotNullOrEmpty())
                    sb.Append(" AND " + preFix + ".[BranchCode] IN  @BranchCodes");
                // A date bound is compared as a single packed number, Year * 100 + Month, so year
                // and month are checked together in one comparison. The DateTime is first
                // converted to the Persian calendar, which means the stored Year and Month are
                // taken to be Persian. For example, a FromDate whose Persian date is 1402/07/15
                // becomes 140207. That bound keeps 1402/07 and every later month. The day of the
                // month is ignored, so any day in a month includes that whole month.
                DateTime? startDate = filter.DateFrom;
                // The bound is an expression over two columns, Year * 100 + Month, so the database
                // computes it for each row rather than comparing Year and Month one at a time.
                if (startDate.HasValue)
                {
                    // startDate already holds DateFrom here. Value is read only inside this
                    // HasValue branch, so it does not throw InvalidOperationException.
                    startDate = filter.DateFrom;
                    // After the conversion only Year and Month of the Persian date are read. The
                    // day and the time of day play no part in the bound.
                    var sd = new PersianDateTime(startDate.Value);
                    // Packing keeps calendar order because a Persian month never exceeds 12. For
                    // example, 1401/12 gives 140112, 1402/09 gives 140209 and 1402/10 gives
                    // 140210, and these rise in the same order as the months.
                    var fdint = sd.Year * 100 + sd.Month;
                    // fdint is a positive int for any real date, so ToString gives digits only,
                    // and that text is placed into the SQL as a number literal. Each different
                    // bound therefore produces a different statement text for the database.
                    sb.Append(" AND " + preFix + ".[Year] * 100 + " + preFix + ".[Month] >= " + fdint.ToString());
                }
                // startDate is reused for the upper bound. ToDate is packed in the same way and
                // compared with <=. For example, a Persian date of 1402/12/29 gives 140212, which
                // keeps rows up to and including 1402/12. If FromDate falls in a later month than
                // ToDate, no row can match and the query returns an empty result.
                startDate = filter.DateTo;
                // startDate is reused for the upper bound. When DateTo is null, no upper month
                // bound comes from the date range.
                if (startDate.HasValue)
                {
                    // As with DateFrom, Value is read only after HasValue was true.
                    startDate = filter.DateTo;
                    // Any day in the Persian month gives the same bound. For example, DateTo on
                    // 1402/12/01 yields 140212 just as 1402/12/29 does, so the whole of that month
                    // is kept.
                    var sd = new PersianDateTime(startDate.Value);
                    var fdint = sd.Year * 100 + sd.Month;
                    // The <= keeps the DateTo month itself. Together with the >= from DateFrom,
                    // both ends are inclusive, so 140207 to 140212 keeps six months, 07 through
                    // 12.
                    sb.Append(" AND " + preFix + ".[Year] * 100 + " + preFix + ".[Month] <= " + fdint.ToString());
                }
                // FromYear is compared exactly as given against Year * 100 + Month; it is not
                // multiplied by 100 here. To bound by month, it must already be in the packed
                // form, for example 140201. A plain year such as 1402 would be smaller than every
                // packed value, so the lower bound would keep every row.
                var fy = filter.YearMonthFrom;
                // fy.Value is appended with no range check. If DateFrom and YearMonthFrom are both
                // set, two >= conditions are written and the later bound decides. For example,
                // 140203 from the date and 140205 here keep rows from 140205 on.
                if (fy != null)
                    sb.Append(" AND " + preFix + ".[Year] * 100 + " + preFix + ".[Month] >= " + fy.Value.ToString());
                // ToYear is compared in the same way. A plain year such as 1402 would be below
                // every packed value, so this upper bound would remove every row. A value such as
                // 140212 keeps rows up to the end of 1402.
                var ty = filter.YearMonthTo;
                // If DateTo and YearMonthTo are both set, the earlier upper bound decides. For
                // example, DateTo in 1402/12 gives 140212, and YearMonthTo 140206 then cuts the
                // rows off at 140206.
                if (ty != null)
                    sb.Append(" AND " + preFix + ".[Year] * 100 + " + preFix + ".[Month] <= " + ty.Value.ToString());
            }
            // Every part starts with " AND ", so an empty string and any number of parts both fit
            // after WHERE 1 = 1 in the {0} slot of CommandSelect.
            return sb.ToString();
        }
        #endregion

        #region Mapper
        /// <summary>
        /// Prepares a new record for CommandInsert. It changes the model in place and returns
        /// nothing. Only the four text fields are passed through StringHelper.NormalizeString, so
        /// they are stored in one form. A new text column that needs the same treatment has to be
        /// added to this list.
        /// </summary>
        internal static void AddInsertParameters(NewParamFileMonthly model)
        {
            // Run this before CommandInsert with the same model. The insert binds @Pw_Path,
            // @ComputerName and @ComputerConnectToDevice from these properties, so calling it
            // after the insert does not change the stored text.
            model.Pw_Path = CommonExtensions.PersianCharsToUnicode(model.Pw_Path);
            // ComputerName is given the same conversion. This class has no such step for
            // CommandUpdate, so an update stores these columns exactly as the caller passes them.
            model.ComputerName = CommonExtensions.PersianCharsToUnicode(model.ComputerName);
            // This is the last of the three conversions. Another text column needing the same
            // handling would take one more line of this form.
            model.ComputerConnectToDevice = CommonExtensions.PersianCharsToUnicode(model.ComputerConnectToDevice);
        }
        #endregion

        #region Constructor
        /// <summary>
        /// The connection factory is kept for derived classes to open connections with. It is not
        /// checked for null here.
        /// </summary>
        protected ParamFileMonthlyBaseRepository(IConnectionFactory connectionFactory)
        {
            // The class is abstract, so this protected constructor runs only as part of a derived
            // class's constructor. The reference is stored as given and shared by every call made
            // on that instance.
            _connectionFactory = connectionFactory;
        }
        #endregion

        #region Commands
        /// <summary>
        /// The {0} slot needs text that starts with AND, such as the output of
        /// BuildFilterCondition. The {1} slot has to carry the ORDER BY keyword itself, for example
        /// ORDER BY [Year] DESC built from SortColumnMap. Each slot sits before a -- comment on its
        /// own line, so text placed there stays live SQL and only the words after the dashes are
        /// ignored. If the text is filled with string.Format, any other brace would also count as a
        /// slot; the statement has none besides these two.
        /// </summary>
        protected const string CommandSelect = @" SELECT		
   [Id] AS Id
 , [Year] AS Year
 , [Month] AS Month
 , [Morning_S] AS Morning_S
 , [Afternon_S] AS Afternon_S
 , [Night_S] AS Night_S
 , [Dec_Mor] AS Dec_Mor
 , [Pw_Path] AS Pw_Path
 , [AutoCardex] AS AutoCardex
 , [BimMorAutoInc] AS BimMorAutoInc
 , [ZayemanMorAutoInc] AS ZayemanMorAutoInc
 , [Janbaz_Hol] AS Janbaz_Hol
 , [Peldavia_Shabka] AS Peldavia_Shabka
 , [Sh3_Shabka] AS Sh3_Shabka
 , [MorWorkType] AS MorWorkType
 , [MissionWorkType] AS MissionWorkType
 , [Min_Abs2R] AS Min_Abs2R
 , [Min_Mor2R] AS Min_Mor2R
 , [Abs2R_Ez] AS Abs2R_Ez
 , [Mor_Debt] AS Mor_Debt
 , [Lunch_Time] AS Lunch_Time
 , [Diner_Time] AS Diner_Time
 , [BreakFast_Time] AS BreakFast_Time
 , [Fard_Absnt] AS Fard_Absnt
 , [Fard_Abs_T] AS Fard_Abs_T
 , [Fard_AbsntPartTime] AS Fard_AbsntPartTime
 , [Nowbat_Need] AS Nowbat_Need
 , [Min_Nbt_Sh] AS Min_Nbt_Sh
 , [Peldavia_Haft] AS Peldavia_Haft
 , [Peldavia_Mors] AS Peldavia_Mors
 , [Peldavia_Bh] AS Peldavia_Bh
 , [Peldavia_Dif] AS Peldavia_Dif
 , [Peldavia_Abs] AS Peldavia_Abs
 , [Peldavia_S_Abs] AS Peldavia_S_Abs
 , [Peldavia_Bim] AS Peldavia_Bim
 , [Peldavia_S_Mor] AS Peldavia_S_Mor
 , [Peldavia_S_Bh] AS Peldavia_S_Bh
 , [Peldavia_Za] AS Peldavia_Za
 , [Peldavia_Este] AS Peldavia_Este
 , [MinShabkar] AS MinShabkar
 , [MaxShabkar] AS MaxShabkar
 , [DayProc] AS DayProc
 , [MonthProc] AS MonthProc
 , [InProc] AS InProc
 , [OutProc] AS OutProc
 , [Time_Service] AS Time_Service
 , [Nof_Service] AS Nof_Service
 , [ComputerName] AS ComputerName
 , [ComputerConnectToDevice] AS ComputerConnectToDevice
 , [F_C_Delay] AS F_C_Delay
 , [Abs_S_Mor] AS Abs_S_Mor
 , [Mor_Adi_K] AS Mor_Adi_K
 , [BackupOnServer] AS BackupOnServer
 , [RelationDataBase] AS RelationDataBase
 , [Branch_MP] AS Branch_MP
 , [Inc_Work] AS Inc_Work
 , [MonthAbsJobran] AS MonthAbsJobran
 , [MonthAbsJobranType] AS MonthAbsJobranType
 , [DailyDelayJobran] AS DailyDelayJobran
 , [DailyDelayJobranType] AS DailyDelayJobranType
 , [Nega_Mor] AS Nega_Mor
 , [Breakfast_S] AS Breakfast_S
 , [Breakfast_E] AS Breakfast_E
 , [Lunch_S] AS Lunch_S
 , [Lunch_E] AS Lunch_E
 , [Diner_S] AS Diner_S
 , [Diner_E] AS Diner_E
 , [MaxHolidayW] AS MaxHolidayW
 , [Max_Ezafe1] AS Max_Ezafe1
 , [Max_Mo_Sha] AS Max_Mo_Sha
 , [Min_Ezafe1] AS Min_Ezafe1
 , [Prev_Min_Ez] AS Prev_Min_Ez
 , [Bain_Esteh] AS Bain_Esteh
 , [Bain_Bim] AS Bain_Bim
 , [Bain_Bh] AS Bain_Bh
 , [Bain_Gh] AS Bain_Gh
 , [After_Gh] AS After_Gh
 , [MaxHolidOver] AS MaxHolidOver
 , [MinHolidOver] AS MinHolidOver
 , [H_S_Time] AS H_S_Time
 , [H_E_Time] AS H_E_Time
 , [H_S_TimeRz] AS H_S_TimeRz
 , [H_E_TimeRz] AS H_E_TimeRz
 , [HolidayMissionTime] AS HolidayMissionTime
 , [RasmiMissionOvertime] AS RasmiMissionOvertime
 , [HolidayOtherMorTime] AS HolidayOtherMorTime
 , [Mor_S_HolidayW] AS Mor_S_HolidayW
 , [OneCardAbsType] AS OneCardAbsType
 , [RestingEzIsValid] AS RestingEzIsValid
 , [RestingMorIsValid] AS RestingMorIsValid
 , [InvalidMonthToEdit] AS InvalidMonthToEdit
 , [ServiceAssianment] AS ServiceAssianment
 , [GetMazadDay] AS GetMazadDay
 , [HolidayOffOvertime] AS HolidayOffOvertime
 , [HolidayMissionOverTime] AS HolidayMissionOverTime
 , [HolidayW_Type] AS HolidayW_Type
 , [DayEzRounding] AS DayEzRounding
 , [DayAbsRounding] AS DayAbsRounding
 , [DayShabKariRounding] AS DayShabKariRounding
 , [DayMorRounding] AS DayMorRounding
 , [DayMamRounding] AS DayMamRounding
 , [DayHolidayWorkingRounding] AS DayHolidayWorkingRounding
 , [DayDelayRounding] AS DayDelayRounding
 , [MonthEzRounding] AS MonthEzRounding
 , [MonthAbsRounding] AS MonthAbsRounding
 , [MonthShabKariRounding] AS MonthShabKariRounding
 , [MonthMorRounding] AS MonthMorRounding
 , [MonthMamRounding] AS MonthMamRounding
 , [MonthHolidayWorkingRounding] AS MonthHolidayWorkingRounding
 , [MonthDelayRounding] AS MonthDelayRounding
 , [KarkerdRounding] AS KarkerdRounding
 , [NowbatRounding] AS NowbatRounding
 , [BreakfastFromEz] AS BreakfastFromEz
 , [LunchFromEz] AS LunchFromEz
 , [DinnerFromEz] AS DinnerFromEz
 , [BreakfastFromMor] AS BreakfastFromMor
 , [LunchFromMor] AS LunchFromMor
 , [DinnerFromMor] AS DinnerFromMor
 , [HospitalProductivity] AS HospitalProductivity
 , [HpKasr] AS HpKasr
 , [DailyOverType] AS DailyOverType
 , [DailyOverShowType] AS DailyOverShowType
 , [SMamOver] AS SMamOver
 , [HolidayW_InHoliday] AS HolidayW_InHoliday
 , [MorKasrViaAbs] AS MorKasrViaAbs
 , [BranchCode] AS BranchCode
 , [OversAction] AS OversAction
 , [EzJobranWithNegaMor] AS EzJobranWithNegaMor
 , [OverTimeActive] AS OverTimeActive
 	FROM [dbo].[ParamFileMonthly] AS pfm
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";

        protected const string CommandSelectWithNearest = @" SELECT	TOP  1	
   [Id] AS Id
 , [Year] AS Year
 , [Month] AS Month
 , [Morning_S] AS Morning_S
 , [Afternon_S] AS Afternon_S
 , [Night_S] AS Night_S
 , [Dec_Mor] AS Dec_Mor
 , [Pw_Path] AS Pw_Path
 , [AutoCardex] AS AutoCardex
 , [BimMorAutoInc] AS BimMorAutoInc
 , [ZayemanMorAutoInc] AS ZayemanMorAutoInc
 , [Janbaz_Hol] AS Janbaz_Hol
 , [Peldavia_Shabka] AS Peldavia_Shabka
 , [Sh3_Shabka] AS Sh3_Shabka
 , [MorWorkType] AS MorWorkType
 , [MissionWorkType] AS MissionWorkType
 , [Min_Abs2R] AS Min_Abs2R
 , [Min_Mor2R] AS Min_Mor2R
 , [Abs2R_Ez] AS Abs2R_Ez
 , [Mor_Debt] AS Mor_Debt
 , [Lunch_Time] AS Lunch_Time
 , [Diner_Time] AS Diner_Time
 , [BreakFast_Time] AS BreakFast_Time
 , [Fard_Absnt] AS Fard_Absnt
 , [Fard_Abs_T] AS Fard_Abs_T
 , [Fard_AbsntPartTime] AS Fard_AbsntPartTime
 , [Nowbat_Need] AS Nowbat_Need
 , [Min_Nbt_Sh] AS Min_Nbt_Sh
 , [Peldavia_Haft] AS Peldavia_Haft
 , [Peldavia_Mors] AS Peldavia_Mors
 , [Peldavia_Bh] AS Peldavia_Bh
 , [Peldavia_Dif] AS Peldavia_Dif
 , [Peldavia_Abs] AS Peldavia_Abs
 , [Peldavia_S_Abs] AS Peldavia_S_Abs
 , [Peldavia_Bim] AS Peldavia_Bim
 , [Peldavia_S_Mor] AS Peldavia_S_Mor
 , [Peldavia_S_Bh] AS Peldavia_S_Bh
 , [Peldavia_Za] AS Peldavia_Za
 , [Peldavia_Este] AS Peldavia_Este
 , [MinShabkar] AS MinShabkar
 , [MaxShabkar] AS MaxShabkar
 , [DayProc] AS DayProc
 , [MonthProc] AS MonthProc
 , [InProc] AS InProc
 , [OutProc] AS OutProc
 , [Time_Service] AS Time_Service
 , [Nof_Service] AS Nof_Service
 , [ComputerName] AS ComputerName
 , [ComputerConnectToDevice] AS ComputerConnectToDevice
 , [F_C_Delay] AS F_C_Delay
 , [Abs_S_Mor] AS Abs_S_Mor
 , [Mor_Adi_K] AS Mor_Adi_K
 , [BackupOnServer] AS BackupOnServer
 , [RelationDataBase] AS RelationDataBase
 , [Branch_MP] AS Branch_MP
 , [Inc_Work] AS Inc_Work
 , [MonthAbsJobran] AS MonthAbsJobran
 , [MonthAbsJobranType] AS MonthAbsJobranType
 , [DailyDelayJobran] AS DailyDelayJobran
 , [DailyDelayJobranType] AS DailyDelayJobranType
 , [Nega_Mor] AS Nega_Mor
 , [Breakfast_S] AS Breakfast_S
 , [Breakfast_E] AS Breakfast_E
 , [Lunch_S] AS Lunch_S
 , [Lunch_E] AS Lunch_E
 , [Diner_S] AS Diner_S
 , [Diner_E] AS Diner_E
 , [MaxHolidayW] AS MaxHolidayW
 , [Max_Ezafe1] AS Max_Ezafe1
 , [Max_Mo_Sha] AS Max_Mo_Sha
 , [Min_Ezafe1] AS Min_Ezafe1
 , [Prev_Min_Ez] AS Prev_Min_Ez
 , [Bain_Esteh] AS Bain_Esteh
 , [Bain_Bim] AS Bain_Bim
 , [Bain_Bh] AS Bain_Bh
 , [Bain_Gh] AS Bain_Gh
 , [After_Gh] AS After_Gh
 , [MaxHolidOver] AS MaxHolidOver
 , [MinHolidOver] AS MinHolidOver
 , [H_S_Time] AS H_S_Time
 , [H_E_Time] AS H_E_Time
 , [H_S_TimeRz] AS H_S_TimeRz
 , [H_E_TimeRz] AS H_E_TimeRz
 , [HolidayMissionTime] AS HolidayMissionTime
 , [RasmiMissionOvertime] AS RasmiMissionOvertime
 , [HolidayOtherMorTime] AS HolidayOtherMorTime
 , [Mor_S_HolidayW] AS Mor_S_HolidayW
 , [OneCardAbsType] AS OneCardAbsType
 , [RestingEzIsValid] AS RestingEzIsValid
 , [RestingMorIsValid] AS RestingMorIsValid
 , [InvalidMonthToEdit] AS InvalidMonthToEdit
 , [ServiceAssianment] AS ServiceAssianment
 , [GetMazadDay] AS GetMazadDay
 , [HolidayOffOvertime] AS HolidayOffOvertime
 , [HolidayMissionOverTime] AS HolidayMissionOverTime
 , [HolidayW_Type] AS HolidayW_Type
 , [DayEzRounding] AS DayEzRounding
 , [DayAbsRounding] AS DayAbsRounding
 , [DayShabKariRounding] AS DayShabKariRounding
 , [DayMorRounding] AS DayMorRounding
 , [DayMamRounding] AS DayMamRounding
 , [DayHolidayWorkingRounding] AS DayHolidayWorkingRounding
 , [DayDelayRounding] AS DayDelayRounding
 , [MonthEzRounding] AS MonthEzRounding
 , [MonthAbsRounding] AS MonthAbsRounding
 , [MonthShabKariRounding] AS MonthShabKariRounding
 , [MonthMorRounding] AS MonthMorRounding
 , [MonthMamRounding] AS MonthMamRounding
 , [MonthHolidayWorkingRounding] AS MonthHolidayWorkingRounding
 , [MonthDelayRounding] AS MonthDelayRounding
 , [KarkerdRounding] AS KarkerdRounding
 , [NowbatRounding] AS NowbatRounding
 , [BreakfastFromEz] AS BreakfastFromEz
 , [LunchFromEz] AS LunchFromEz
 , [DinnerFromEz] AS DinnerFromEz
 , [BreakfastFromMor] AS BreakfastFromMor
 , [LunchFromMor] AS LunchFromMor
 , [DinnerFromMor] AS DinnerFromMor
 , [HospitalProductivity] AS HospitalProductivity
 , [HpKasr] AS HpKasr
 , [DailyOverType] AS DailyOverType
 , [DailyOverShowType] AS DailyOverShowType
 , [SMamOver] AS SMamOver
 , [HolidayW_InHoliday] AS HolidayW_InHoliday
 , [MorKasrViaAbs] AS MorKasrViaAbs
 , [BranchCode] AS BranchCode
 , [OversAction] AS OversAction
 , [EzJobranWithNegaMor] AS EzJobranWithNegaMor
 , [OverTimeActive] AS OverTimeActive
   	FROM	[dbo].[ParamFileMonthly] AS pfm
   	WHERE  	
   pfm.[BranchCode] =  @BranchCode
    AND		
   		(	
   			pfm.[Year] <  @Year
   			OR 
   				( 
   					pfm.[Year] =  @Year
   					AND pfm.[Month] <=  @Month
   				) 
   		)	
    ORDER BY	
   pfm.[Year]DESC
 , pfm.[Month]DESC";

        /// <summary>
        /// Id is not in the column list, so the database must generate it. Every other column needs
        /// a property of the same name on the parameter object; a missing one makes Dapper send no
        /// value and the statement fails. Nothing here stops a second row for the same branch and
        /// month. CommandSelectWithNearest and CommandUpdate both assume at most one such row.
        /// </summary>
        protected const string CommandInsert = @" INSERT INTO 		[dbo].[ParamFileMonthly]
 (
   [Year]
 , [Month]
 , [Morning_S]
 , [Afternon_S]
 , [Night_S]
 , [Dec_Mor]
 , [Pw_Path]
 , [AutoCardex]
 , [BimMorAutoInc]
 , [ZayemanMorAutoInc]
 , [Janbaz_Hol]
 , [Peldavia_Shabka]
 , [Sh3_Shabka]
 , [MorWorkType]
 , [MissionWorkType]
 , [Min_Abs2R]
 , [Min_Mor2R]
 , [Abs2R_Ez]
 , [Mor_Debt]
 , [Lunch_Time]
 , [Diner_Time]
 , [BreakFast_Time]
 , [Fard_Absnt]
 , [Fard_Abs_T]
 , [Fard_AbsntPartTime]
 , [Nowbat_Need]
 , [Min_Nbt_Sh]
 , [Peldavia_Haft]
 , [Peldavia_Mors]
 , [Peldavia_Bh]
 , [Peldavia_Dif]
 , [Peldavia_Abs]
 , [Peldavia_S_Abs]
 , [Peldavia_Bim]
 , [Peldavia_S_Mor]
 , [Peldavia_S_Bh]
 , [Peldavia_Za]
 , [Peldavia_Este]
 , [MinShabkar]
 , [MaxShabkar]
 , [DayProc]
 , [MonthProc]
 , [InProc]
 , [OutProc]
 , [Time_Service]
 , [Nof_Service]
 , [ComputerName]
 , [ComputerConnectToDevice]
 , [F_C_Delay]
 , [Abs_S_Mor]
 , [Mor_Adi_K]
 , [BackupOnServer]
 , [RelationDataBase]
 , [Branch_MP]
 , [Inc_Work]
 , [MonthAbsJobran]
 , [MonthAbsJobranType]
 , [DailyDelayJobran]
 , [DailyDelayJobranType]
 , [Nega_Mor]
 , [Breakfast_S]
 , [Breakfast_E]
 , [Lunch_S]
 , [Lunch_E]
 , [Diner_S]
 , [Diner_E]
 , [MaxHolidayW]
 , [Max_Ezafe1]
 , [Max_Mo_Sha]
 , [Min_Ezafe1]
 , [Prev_Min_Ez]
 , [Bain_Esteh]
 , [Bain_Bim]
 , [Bain_Bh]
 , [Bain_Gh]
 , [After_Gh]
 , [MaxHolidOver]
 , [MinHolidOver]
 , [H_S_Time]
 , [H_E_Time]
 , [H_S_TimeRz]
 , [H_E_TimeRz]
 , [HolidayMissionTime]
 , [RasmiMissionOvertime]
 , [HolidayOtherMorTime]
 , [Mor_S_HolidayW]
 , [OneCardAbsType]
 , [RestingEzIsValid]
 , [RestingMorIsValid]
 , [InvalidMonthToEdit]
 , [ServiceAssianment]
 , [GetMazadDay]
 , [HolidayOffOvertime]
 , [HolidayMissionOverTime]
 , [HolidayW_Type]
 , [DayEzRounding]
 , [DayAbsRounding]
 , [DayShabKariRounding]
 , [DayMorRounding]
 , [DayMamRounding]
 , [DayHolidayWorkingRounding]
 , [DayDelayRounding]
 , [MonthEzRounding]
 , [MonthAbsRounding]
 , [MonthShabKariRounding]
 , [MonthMorRounding]
 , [MonthMamRounding]
 , [MonthHolidayWorkingRounding]
 , [MonthDelayRounding]
 , [KarkerdRounding]
 , [NowbatRounding]
 , [BreakfastFromEz]
 , [LunchFromEz]
 , [DinnerFromEz]
 , [BreakfastFromMor]
 , [LunchFromMor]
 , [DinnerFromMor]
 , [HospitalProductivity]
 , [HpKasr]
 , [DailyOverType]
 , [DailyOverShowType]
 , [SMamOver]
 , [HolidayW_InHoliday]
 , [MorKasrViaAbs]
 , [BranchCode]
 , [OversAction]
 , [EzJobranWithNegaMor]
 , [OverTimeActive]
 )
 VALUES
 (
   @Year
 , @Month
 , @Morning_S
 , @Afternon_S
 , @Night_S
 , @Dec_Mor
 , @Pw_Path
 , @AutoCardex
 , @BimMorAutoInc
 , @ZayemanMorAutoInc
 , @Janbaz_Hol
 , @Peldavia_Shabka
 , @Sh3_Shabka
 , @MorWorkType
 , @MissionWorkType
 , @Min_Abs2R
 , @Min_Mor2R
 , @Abs2R_Ez
 , @Mor_Debt
 , @Lunch_Time
 , @Diner_Time
 , @BreakFast_Time
 , @Fard_Absnt
 , @Fard_Abs_T
 , @Fard_AbsntPartTime
 , @Nowbat_Need
 , @Min_Nbt_Sh
 , @Peldavia_Haft
 , @Peldavia_Mors
 , @Peldavia_Bh
 , @Peldavia_Dif
 , @Peldavia_Abs
 , @Peldavia_S_Abs
 , @Peldavia_Bim
 , @Peldavia_S_Mor
 , @Peldavia_S_Bh
 , @Peldavia_Za
 , @Peldavia_Este
 , @MinShabkar
 , @MaxShabkar
 , @DayProc
 , @MonthProc
 , @InProc
 , @OutProc
 , @Time_Service
 , @Nof_Service
 , @ComputerName
 , @ComputerConnectToDevice
 , @F_C_Delay
 , @Abs_S_Mor
 , @Mor_Adi_K
 , @BackupOnServer
 , @RelationDataBase
 , @Branch_MP
 , @Inc_Work
 , @MonthAbsJobran
 , @MonthAbsJobranType
 , @DailyDelayJobran
 , @DailyDelayJobranType
 , @Nega_Mor
 , @Breakfast_S
 , @Breakfast_E
 , @Lunch_S
 , @Lunch_E
 , @Diner_S
 , @Diner_E
 , @MaxHolidayW
 , @Max_Ezafe1
 , @Max_Mo_Sha
 , @Min_Ezafe1
 , @Prev_Min_Ez
 , @Bain_Esteh
 , @Bain_Bim
 , @Bain_Bh
 , @Bain_Gh
 , @After_Gh
 , @MaxHolidOver
 , @MinHolidOver
 , @H_S_Time
 , @H_E_Time
 , @H_S_TimeRz
 , @H_E_TimeRz
 , @HolidayMissionTime
 , @RasmiMissionOvertime
 , @HolidayOtherMorTime
 , @Mor_S_HolidayW
 , @OneCardAbsType
 , @RestingEzIsValid
 , @RestingMorIsValid
 , @InvalidMonthToEdit
 , @ServiceAssianment
 , @GetMazadDay
 , @HolidayOffOvertime
 , @HolidayMissionOverTime
 , @HolidayW_Type
 , @DayEzRounding
 , @DayAbsRounding
 , @DayShabKariRounding
 , @DayMorRounding
 , @DayMamRounding
 , @DayHolidayWorkingRounding
 , @DayDelayRounding
 , @MonthEzRounding
 , @MonthAbsRounding
 , @MonthShabKariRounding
 , @MonthMorRounding
 , @MonthMamRounding
 , @MonthHolidayWorkingRounding
 , @MonthDelayRounding
 , @KarkerdRounding
 , @NowbatRounding
 , @BreakfastFromEz
 , @LunchFromEz
 , @DinnerFromEz
 , @BreakfastFromMor
 , @LunchFromMor
 , @DinnerFromMor
 , @HospitalProductivity
 , @HpKasr
 , @DailyOverType
 , @DailyOverShowType
 , @SMamOver
 , @HolidayW_InHoliday
 , @MorKasrViaAbs
 , @BranchCode
 , @OversAction
 , @EzJobranWithNegaMor
 , @OverTimeActive
 )";

        /// <summary>
        /// Changes the row whose BranchCode, Year and Month equal the parameters. Id, Year and
        /// Month are not in the SET list, so they keep their values. If no row matches, nothing
        /// changes and the database reports zero rows affected. If several rows share the key,
        /// every one of them is overwritten with the same values. Each @ name in SET and WHERE
        /// needs a property of that name on the parameter object.
        /// </summary>
        protected const string CommandUpdate = @" UPDATE		[dbo].[ParamFileMonthly]
 SET 
   [Morning_S] = @Morning_S
 , [Afternon_S] = @Afternon_S
 , [Night_S] = @Night_S
 , [Dec_Mor] = @Dec_Mor
 , [Pw_Path] = @Pw_Path
 , [AutoCardex] = @AutoCardex
 , [BimMorAutoInc] = @BimMorAutoInc
 , [ZayemanMorAutoInc] = @ZayemanMorAutoInc
 , [Janbaz_Hol] = @Janbaz_Hol
 , [Peldavia_Shabka] = @Peldavia_Shabka
 , [Sh3_Shabka] = @Sh3_Shabka
 , [MorWorkType] = @MorWorkType
 , [MissionWorkType] = @MissionWorkType
 , [Min_Abs2R] = @Min_Abs2R
 , [Min_Mor2R] = @Min_Mor2R
 , [Abs2R_Ez] = @Abs2R_Ez
 , [Mor_Debt] = @Mor_Debt
 , [Lunch_Time] = @Lunch_Time
 , [Diner_Time] = @Diner_Time
 , [BreakFast_Time] = @BreakFast_Time
 , [Fard_Absnt] = @Fard_Absnt
 , [Fard_Abs_T] = @Fard_Abs_T
 , [Fard_AbsntPartTime] = @Fard_AbsntPartTime
 , [Nowbat_Need] = @Nowbat_Need
 , [Min_Nbt_Sh] = @Min_Nbt_Sh
 , [Peldavia_Haft] = @Peldavia_Haft
 , [Peldavia_Mors] = @Peldavia_Mors
 , [Peldavia_Bh] = @Peldavia_Bh
 , [Peldavia_Dif] = @Peldavia_Dif
 , [Peldavia_Abs] = @Peldavia_Abs
 , [Peldavia_S_Abs] = @Peldavia_S_Abs
 , [Peldavia_Bim] = @Peldavia_Bim
 , [Peldavia_S_Mor] = @Peldavia_S_Mor
 , [Peldavia_S_Bh] = @Peldavia_S_Bh
 , [Peldavia_Za] = @Peldavia_Za
 , [Peldavia_Este] = @Peldavia_Este
 , [MinShabkar] = @MinShabkar
 , [MaxShabkar] = @MaxShabkar
 , [DayProc] = @DayProc
 , [MonthProc] = @MonthProc
 , [InProc] = @InProc
 , [OutProc] = @OutProc
 , [Time_Service] = @Time_Service
 , [Nof_Service] = @Nof_Service
 , [ComputerName] = @ComputerName
 , [ComputerConnectToDevice] = @ComputerConnectToDevice
 , [F_C_Delay] = @F_C_Delay
 , [Abs_S_Mor] = @Abs_S_Mor
 , [Mor_Adi_K] = @Mor_Adi_K
 , [BackupOnServer] = @BackupOnServer
 , [RelationDataBase] = @RelationDataBase
 , [Branch_MP] = @Branch_MP
 , [Inc_Work] = @Inc_Work
 , [MonthAbsJobran] = @MonthAbsJobran
 , [MonthAbsJobranType] = @MonthAbsJobranType
 , [DailyDelayJobran] = @DailyDelayJobran
 , [DailyDelayJobranType] = @DailyDelayJobranType
 , [Nega_Mor] = @Nega_Mor
 , [Breakfast_S] = @Breakfast_S
 , [Breakfast_E] = @Breakfast_E
 , [Lunch_S] = @Lunch_S
 , [Lunch_E] = @Lunch_E
 , [Diner_S] = @Diner_S
 , [Diner_E] = @Diner_E
 , [MaxHolidayW] = @MaxHolidayW
 , [Max_Ezafe1] = @Max_Ezafe1
 , [Max_Mo_Sha] = @Max_Mo_Sha
 , [Min_Ezafe1] = @Min_Ezafe1
 , [Prev_Min_Ez] = @Prev_Min_Ez
 , [Bain_Esteh] = @Bain_Esteh
 , [Bain_Bim] = @Bain_Bim
 , [Bain_Bh] = @Bain_Bh
 , [Bain_Gh] = @Bain_Gh
 , [After_Gh] = @After_Gh
 , [MaxHolidOver] = @MaxHolidOver
 , [MinHolidOver] = @MinHolidOver
 , [H_S_Time] = @H_S_Time
 , [H_E_Time] = @H_E_Time
 , [H_S_TimeRz] = @H_S_TimeRz
 , [H_E_TimeRz] = @H_E_TimeRz
 , [HolidayMissionTime] = @HolidayMissionTime
 , [RasmiMissionOvertime] = @RasmiMissionOvertime
 , [HolidayOtherMorTime] = @HolidayOtherMorTime
 , [Mor_S_HolidayW] = @Mor_S_HolidayW
 , [OneCardAbsType] = @OneCardAbsType
 , [RestingEzIsValid] = @RestingEzIsValid
 , [RestingMorIsValid] = @RestingMorIsValid
 , [InvalidMonthToEdit] = @InvalidMonthToEdit
 , [ServiceAssianment] = @ServiceAssianment
 , [GetMazadDay] = @GetMazadDay
 , [HolidayOffOvertime] = @HolidayOffOvertime
 , [HolidayMissionOverTime] = @HolidayMissionOverTime
 , [HolidayW_Type] = @HolidayW_Type
 , [DayEzRounding] = @DayEzRounding
 , [DayAbsRounding] = @DayAbsRounding
 , [DayShabKariRounding] = @DayShabKariRounding
 , [DayMorRounding] = @DayMorRounding
 , [DayMamRounding] = @DayMamRounding
 , [DayHolidayWorkingRounding] = @DayHolidayWorkingRounding
 , [DayDelayRounding] = @DayDelayRounding
 , [MonthEzRounding] = @MonthEzRounding
 , [MonthAbsRounding] = @MonthAbsRounding
 , [MonthShabKariRounding] = @MonthShabKariRounding
 , [MonthMorRounding] = @MonthMorRounding
 , [MonthMamRounding] = @MonthMamRounding
 , [MonthHolidayWorkingRounding] = @MonthHolidayWorkingRounding
 , [MonthDelayRounding] = @MonthDelayRounding
 , [KarkerdRounding] = @KarkerdRounding
 , [NowbatRounding] = @NowbatRounding
 , [BreakfastFromEz] = @BreakfastFromEz
 , [LunchFromEz] = @LunchFromEz
 , [DinnerFromEz] = @DinnerFromEz
 , [BreakfastFromMor] = @BreakfastFromMor
 , [LunchFromMor] = @LunchFromMor
 , [DinnerFromMor] = @DinnerFromMor
 , [HospitalProductivity] = @HospitalProductivity
 , [HpKasr] = @HpKasr
 , [DailyOverType] = @DailyOverType
 , [DailyOverShowType] = @DailyOverShowType
 , [SMamOver] = @SMamOver
 , [HolidayW_InHoliday] = @HolidayW_InHoliday
 , [MorKasrViaAbs] = @MorKasrViaAbs
 , [BranchCode] = @BranchCode
 , [OversAction] = @OversAction
 , [EzJobranWithNegaMor] = @EzJobranWithNegaMor
 , [OverTimeActive] = @OverTimeActive
 WHERE [BranchCode]= @BranchCode
		AND [Year]= @Year
		AND [Month]= @Month";
        #endregion
    }
}
