/*
 * Records an audit copy of monthly parameter settings. Insert takes a branch code, year and month,
 * and runs a single INSERT ... SELECT that copies every matching ParamFileMonthly row into
 * LogParamFileMonthly, adding who made the change, from which application, when, and what kind of
 * change it was. The abstract base class owns the SQL text and the connection factory, and the
 * concrete repository supplies the parameter values. The copy holds the row as it stands at call
 * time, so whether the old or the new settings are logged depends on when a caller invokes Insert
 * relative to its own update.
 */
using System;
using System.Data;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using System.Transactions;
using MD.PersianDateTime;
using Dalnoro.Common;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Data.Assets;
using System.Collections.Generic;
using Dapper;
using ServiceShared;

namespace Dalnoro.Data.Repositories
{
    public abstract class LogParamFileMonthlyBaseRepository
    {
        /// <summary>
        /// Supplies both the connection and the command timeout for each call; it is set once in
        /// the constructor and never replaced.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;
        
        protected const string CommandInsert = @" INSERT INTO 		[dbo].[LogParamFileMonthly]
 (
   [UserId]
 , [ApplicationId]
 , [Username]
 , [AdditionalInformation]
 , [ChangeDate]
 , [ChangeType]
 , [ParamFileMonthlyId]
 , [Year]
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
 SELECT						 
   @UserId					 
 , @ApplicationId			 
 , @Username				 
 , @AdditionalInformation	 
 , @ChangeDate				 
 , @ChangeType				 
 , [Id] 
 , [Year] 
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
    FROM		[dbo].[ParamFileMonthly] 
    WHERE [BranchCode] = @BranchCode 
   	AND [Year] = @Year 
   	AND [Month] = @Month";

        protected LogParamFileMonthlyBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        internal static void ValidateNewParamFileMonthly(Dalnoro.ServiceShared.Dto.Dalnoro.NewParamFileMonthly entity)
        {
        }
    }

    /// <summary>
    /// Implements the repository interface on top of the base class's SQL and keeps no state of its
    /// own beyond the inherited factory.
    /// </summary>
    public class LogParamFileMonthlyRepository
        : LogParamFileMonthlyBaseRepository
        , ILogParamFileMonthlyRepository
    {
        public LogParamFileMonthlyRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        { }

        /// <summary>
        /// Logs the parameter row for one branch and month. Year and month are compared for exact
        /// equality, so they must use the same calendar and numbering as the stored rows. The
        /// method returns nothing, so callers cannot tell whether a row was actually copied.
        /// </summary>
        public void Insert(int branchCode, int year, int month, SharedParameters sharedParameters, ChangeTypesForLog changeType)
        {
            // Opens a fresh connection per call and disposes it when the block ends, so nothing
            // carries over between calls.
            using (var con = _connectionFactory.GetConnection())
            {
                // Audit fallbacks: a missing UserSerial is stored as Guid.Empty, and a missing
                // ApplicationType becomes the enum's default value, which casts to 0. ChangeDate
                // is the local time of the machine running this code, not UTC. ChangeType is
                // passed as a short, and AdditionalInformation is always an empty string here.
                con.Execute(
                           sql: CommandInsert,
                           param: new
                           {
                               UserId = sharedParameters.UserSerial ?? Guid.Empty,
                               ApplicationId = (int)sharedParameters.ApplicationType.GetValueOrDefault(),
                               ChangeDate = System.DateTime.Now,
                               Username = sharedParameters.Username,
                               ChangeType = (short)changeType,
                               AdditionalInformation = string.Empty,
BranchCode=branchCode, 
Year=year, 
Month=month
                }, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
 
            }
        }
    }
}
